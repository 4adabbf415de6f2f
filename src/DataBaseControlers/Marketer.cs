using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>An account code that a floating-level title lists at one of its levels.</summary>
    public class ClsLevelAfloatHesab
    {
        public decimal CodeHesabIn { get; set; }
    }

    /// <summary>The status of the area-to-shop assignments that the relation list shows.</summary>
    public enum enumfilteragentstatus
    {
        FilterStatus = 1
    }

    /// <summary>A floating level (a visitor, an area) under the names the relation screens read.</summary>
    public partial class ViewLevelAfloat
    {
        public int IDLevelAFloat { get { return (int)IDLevelAfloat; } }
        public string NameLevel { get { return name ?? nameLevelAfloat; } }
        public long LevelCode { get { return code; } }
    }

    /// <summary>An area (a floating level) that visitors may be linked to (view dbo.View_LevelAfloat); CheckState is
    /// the tick of the screen that links them.</summary>
    [Table(Name = "dbo.View_LevelAfloat")]
    public partial class View_LevelAfloat
    {
        [Column] public int IDLevel { get; set; }
        [Column] public string NameLevel { get; set; }
        [Column] public long LevelCode { get; set; }
        [Column] public int Status { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
    }

    /// <summary>A visitor's link to an area it serves, with both names (view dbo.ViewVisitorStreet); CheckState is the
    /// tick of the screen that lists them.</summary>
    [Table(Name = "dbo.ViewVisitorStreet")]
    public partial class clsViewVisitorStreet
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string CodeTitleVisitor { get; set; }
        [Column] public string CodeConcatVisitor { get; set; }
        [Column] public string NameVisitor { get; set; }
        [Column] public long IDStreet { get; set; }
        [Column] public string CodeConcatStreet { get; set; }
        [Column] public string NameStreet { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public int Status { get; set; }
        public string AuthorizeName { get; set; }
    }

    public partial class clsValidationControles
    {
        /// <summary>The rows of T that a text box's text names.</summary>
        public static class ValidationControles<T> where T : class
        {
            /// <summary>
            /// The rows that match; while the user types (Editing) none is chosen, otherwise an empty box names none and
            /// the chosen one is the row whose code is the text, else the first, and the label shows its name.
            /// </summary>
            public static List<T> GetValues(global::Utilities.clsMessages.Vlt kind, global::Utilities.ChekMode mode, System.Windows.Forms.Control box,
                System.Windows.Forms.Control label, Func<T, bool> match, out T chosen)
            {
                chosen = null;
                if (mode != global::Utilities.ChekMode.Editing && string.IsNullOrWhiteSpace(box.Text))
                    return new List<T>();
                List<T> rows;
                using (var db = new LinqDataBaseDataContext())
                    rows = db.GetTable<T>().AsEnumerable().Where(match).ToList();
                if (mode == global::Utilities.ChekMode.Editing || rows.Count == 0)
                    return rows;
                chosen = rows.FirstOrDefault(r => Convert.ToString(typeof(T).GetProperty("LevelCode")?.GetValue(r, null)) == box.Text.Trim()) ?? rows[0];
                label.Text = Convert.ToString(typeof(T).GetProperty("NameLevel")?.GetValue(chosen, null));
                return rows;
            }
        }
    }

    /// <summary>Ticks the rows of a grid whose rows have a CheckState.</summary>
    public partial class clsSelection
    {
        static void Tick(System.Windows.Forms.DataGridViewRow row, Func<System.Windows.Forms.CheckState, System.Windows.Forms.CheckState> change)
        {
            var property = row.DataBoundItem?.GetType().GetProperty("CheckState");
            if (property == null)
                return;
            var state = change((System.Windows.Forms.CheckState)property.GetValue(row.DataBoundItem, null));
            property.SetValue(row.DataBoundItem, state, null);
            if (row.DataGridView.Columns.Contains("CheckState"))
                row.Cells["CheckState"].Value = state == System.Windows.Forms.CheckState.Checked;
        }

        static void Tick(System.Windows.Forms.DataGridView grid, System.Windows.Forms.CheckState state)
        {
            foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
                Tick(row, s => state);
            grid.Refresh();
        }

        /// <summary>Ticks the current row, or clears its tick.</summary>
        public static class SelectRow
        {
            public static void Select(System.Windows.Forms.DataGridView grid)
            {
                if (grid.CurrentRow == null)
                    return;
                Tick(grid.CurrentRow, s => s == System.Windows.Forms.CheckState.Checked ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Checked);
                grid.Refresh();
            }
        }

        public static class SelectAll
        {
            public static void Select(System.Windows.Forms.DataGridView grid) { Tick(grid, System.Windows.Forms.CheckState.Checked); }
        }

        public static class UnSelectAll
        {
            public static void Select(System.Windows.Forms.DataGridView grid) { Tick(grid, System.Windows.Forms.CheckState.Unchecked); }
        }
    }

    /// <summary>The links of a visitor (a floating level) to the areas (levels) it serves (table dbo.levelafloatrelation).</summary>
    public partial class clsDBLevelAfloatRelation
    {
        /// <summary>The links of the visitor.</summary>
        public List<levelafloatrelation> GetLevelAfloat(int idLevelAFloat)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.levelafloatrelations.Where(r => r.IDLevelAFloat == idLevelAFloat).ToList();
        }

        /// <summary>The link of the visitor to the area, null when there is none.</summary>
        public levelafloatrelation GetOneAtID(int idLevelAFloat, int idLevel)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.levelafloatrelations.FirstOrDefault(r => r.IDLevelAFloat == idLevelAFloat && r.IDLevel == idLevel);
        }

        public void Insert(levelafloatrelation relation)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.levelafloatrelations.InsertOnSubmit(relation);
                db.SubmitChanges();
            }
        }

        public void Delete(levelafloatrelation relation)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.levelafloatrelations.FirstOrDefault(r => r.ID == relation.ID);
                if (row == null)
                    return;
                db.levelafloatrelations.DeleteOnSubmit(row);
                db.SubmitChanges();
            }
        }
    }

    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// Registers the floating level as a visitor (a row of dbo.levelafloat with its code and name) unless it is
        /// one already, and gives its id; errorNumber 1 and no id when no floating level has that id.
        /// </summary>
        public void spInsertDBLevelAfloat(int idLevelAFloat, out int? errorNumber, out int? id)
        {
            errorNumber = null;
            id = null;
            if (GetTable<levelafloat>().Any(l => l.IDLevelafloat == idLevelAFloat))
            {
                id = idLevelAFloat;
                return;
            }
            var level = ViewLevelAfloats.FirstOrDefault(v => v.IDLevelAfloat == idLevelAFloat);
            if (level == null)
            {
                errorNumber = 1;
                return;
            }
            GetTable<levelafloat>().InsertOnSubmit(new levelafloat
            {
                IDLevelafloat = idLevelAFloat,
                f_name = level.NameLevel,
                f_code = level.codeLevelAfloat,
                typeafloat = level.IDTypeAfloat
            });
            SubmitChanges();
            id = idLevelAFloat;
        }
    }
}
