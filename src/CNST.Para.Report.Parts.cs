using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The members of BrowseRelationMaliatHoghoughRiz that its code uses and its layout does not declare.
    public partial class BrowseRelationMaliatHoghoughRiz
    {
        /// <summary>The code of the relation added or changed last, made current when the rows are shown.</summary>
        private string _RecentlyAddedCode;

        private user _LCurrentUser
        {
            get { return CurrentUser; }
        }

        /// <summary>Opens the relation's dialog in the mode given for the code (none to add one), then shows the relations
        /// read anew, the code it dealt with current.</summary>
        private void ShowRelation(Utilities.EnSetrr mode, string code)
        {
            using (var outitem = ___EditRelationMaliatHoghoghRiz.GetEditRelationMaliatHoghoghRiz(_LCurrentUser, mode, code))
            {
                outitem.ShowDialog(this);
                dgv.DataSource = new BindingSource { DataSource = RelationMaliatHoghoughRiz.GetTable() };
                dgv.RecentlyAddCode = _RecentlyAddedCode = outitem.RecentlyAddCode;
                dgv.Fetch();
            }
        }

        /// <summary>Whether the user holds the privilege: the administrator holds them all.</summary>
        private bool circumstancePreviledgeEditor(Utilities.Previledgetype type)
        {
            return CurrentUser != null && CurrentUser.IsAdmin;
        }
    }

    /// <summary>A text column of a grid, as the payroll tax screens describe it.</summary>
    public class DataGridTextColumn : DataGridViewTextBoxColumn
    {
        public string DataField { get => DataPropertyName; set => DataPropertyName = value; }
        public bool HasBorder { get; set; }
        public bool IsLock { get; set; }
        public int sortorder { get; set; }
        public int MaxInputChar { get => MaxInputLength; set => MaxInputLength = value; }

        public System.Drawing.ContentAlignment HeaderTextAlignment
        {
            get { return System.Drawing.ContentAlignment.MiddleCenter; }
            set
            {
                HeaderCell.Style.Alignment = value == System.Drawing.ContentAlignment.MiddleRight ? DataGridViewContentAlignment.MiddleRight
                    : value == System.Drawing.ContentAlignment.MiddleLeft ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleCenter;
            }
        }

        public HorizontalAlignment TextboxTextAlignment
        {
            get { return HorizontalAlignment.Right; }
            set
            {
                DefaultCellStyle.Alignment = value == HorizontalAlignment.Left ? DataGridViewContentAlignment.MiddleLeft
                    : value == HorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
            }
        }
    }

    /// <summary>The dialog of a tax-to-payroll relation, opened for its code in the mode given; it tells the list the
    /// code it dealt with. Insert keeps a new code and name (a code that is no number, or is taken, is refused), Edit
    /// keeps the relation's new name, Delete deletes it; each on OK.</summary>
    public class ___EditRelationMaliatHoghoghRiz : Amin8Form
    {
        private readonly Utilities.EnSetrr mode;
        private readonly TextBox txtCode = new TextBox { Dock = DockStyle.Top, Name = "txtCode" };
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Top, Name = "txtName", MaxLength = 250 };

        private ___EditRelationMaliatHoghoghRiz(user pCurrentUser, Utilities.EnSetrr pESetrr, string code) : base(pCurrentUser, pESetrr)
        {
            mode = pESetrr;
            RecentlyAddCode = code;
            Text = code;
            var ok = new Button { Name = "btnOK", Text = pESetrr == Utilities.EnSetrr.Delete ? "حذف" : "تایید", Dock = DockStyle.Right };
            var cancel = new Button { Name = "btnCancel", Text = "انصراف", Dock = DockStyle.Left, DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.AddRange(new Control[] { txtName, new Label { Text = "عنوان", Dock = DockStyle.Top }, txtCode, new Label { Text = "کد", Dock = DockStyle.Top }, buttons });
            RightToLeft = RightToLeft.Yes;
            ClientSize = new System.Drawing.Size(300, 130);
            AcceptButton = ok;
            CancelButton = cancel;
            ok.Click += (s, e) => Save();
            long current;
            long.TryParse(code, out current);
            txtCode.Text = code;
            using (var db = new LinqDataBaseDataContext())
                txtName.Text = db.GetTable<RelationMaliatHoghoughRiz>().Where(r => r.Code == current).Select(r => r.Name).FirstOrDefault() ?? "";
            txtCode.ReadOnly = pESetrr != Utilities.EnSetrr.Insert;
            txtName.ReadOnly = pESetrr == Utilities.EnSetrr.Delete;
        }

        private void Save()
        {
            long code;
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<RelationMaliatHoghoughRiz>();
                if (mode == Utilities.EnSetrr.Insert)
                {
                    if (!long.TryParse(txtCode.Text.Trim(), out code) || table.Any(r => r.Code == code))
                    {
                        MsgBox.MsgWarning("کد وارد شده معتبر نیست یا تکراری است");
                        txtCode.Focus();
                        return;
                    }
                    table.InsertOnSubmit(new RelationMaliatHoghoughRiz { Code = code, Name = txtName.Text.Trim() });
                    RecentlyAddCode = code.ToString();
                }
                else
                {
                    code = long.Parse(txtCode.Text);
                    var row = table.Single(r => r.Code == code);
                    if (mode == Utilities.EnSetrr.Delete)
                        table.DeleteOnSubmit(row);
                    else
                        row.Name = txtName.Text.Trim();
                }
                db.SubmitChanges();
            }
            DialogResult = DialogResult.OK;
        }

        public static ___EditRelationMaliatHoghoghRiz GetEditRelationMaliatHoghoghRiz(user pCurrentUser, Utilities.EnSetrr pESetrr, string code)
        {
            return new ___EditRelationMaliatHoghoghRiz(pCurrentUser, pESetrr, code);
        }

        public string RecentlyAddCode { get; private set; }
    }

    /// <summary>A row of a grid, as the payroll tax screens name it.</summary>
    public class DataGridRow : DataGridViewRow
    {
    }
}

namespace Utilities
{
    /// <summary>The privileges a screen's buttons ask for.</summary>
    public enum Previledgetype { Professional }
}

namespace DataBaseControlers
{
    /// <summary>The tables whose names prefix the payroll tax screens' column names.</summary>
    public static class Databasetable
    {
        public const string RelationMaliatHoghoughRiz = "RelationMaliatHoghoughRiz";
    }

    /// <summary>The fields every coded table has.</summary>
    public static class dt01
    {
        public const string Code = "Code";
    }
}
