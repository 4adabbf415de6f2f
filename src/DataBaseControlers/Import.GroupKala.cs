using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseControlers
{
    // The goods groups import from Excel (frmImportGroupKala): its column lists, its mappings' binding and its save.

    /// <summary>What putting a record in its list, or marking it deleted there, came to.</summary>
    public enum UpdateResult { Succeeded, Error }

    /// <summary>What writing the pending changes to the database came to.</summary>
    public enum Result { Succeeded, Failed }

    /// <summary>Which columns of a table a list holds: those the current user may reach.</summary>
    public enum TablePermission { AccessofUser }

    public partial class TableColumnSetting
    {
        /// <summary>The tables the import screens name otherwise than the database: goods groups are rows of dbo.type.</summary>
        private static readonly Dictionary<string, string> TableOf = new Dictionary<string, string> { { "GroupKala", "type" } };

        /// <summary>
        /// The columns of the table (one setting a column, KID its place from 1), in the table's order. The program keeps
        /// no rights per column, so every user reaches them all.
        /// </summary>
        public static Amin8BindingList<TableColumnSetting> ListPerOrderColumn(string tableName, TablePermission permission)
        {
            string table;
            if (!TableOf.TryGetValue(tableName, out table))
                table = tableName;
            var type = typeof(LinqDataBaseDataContext).Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttributes(typeof(System.Data.Linq.Mapping.TableAttribute), false)
                .Cast<System.Data.Linq.Mapping.TableAttribute>().Any(a => string.Equals(a.Name, "dbo." + table, StringComparison.OrdinalIgnoreCase)));
            var list = new Amin8BindingList<TableColumnSetting>();
            if (type == null)
                return list;
            var meta = LinqDataBaseDataContext.CurrentContext.Mapping.GetTable(type);
            foreach (var m in meta.RowType.PersistentDataMembers)
                list.Add(new TableColumnSetting
                {
                    KID = list.Count + 1, TableName = tableName, ColumnName = m.MappedName, DisplayName = m.MappedName,
                    DataType = m.DbType, IsNullable = m.CanBeNull.ToString(), Priority = list.Count,
                });
            return list;
        }

        /// <summary>The column's name, as the phone book import's grids show it.</summary>
        public string DB_ColumnName
        {
            get { return ColumnName; }
        }

        /// <summary>The column's title in the grids (its shown name, else its name).</summary>
        public string DBColumnTitle
        {
            get { return string.IsNullOrEmpty(DisplayName) ? ColumnName : DisplayName; }
        }
    }

    public partial class ImportColumnSetting
    {
        /// <summary>How the saved mappings of a table are read: related by their column's key, the mappings in import.</summary>
        public enum EnRelationKIDField { TBLColumnKID }
        public enum EnValueKIDFilter { RefImportColumnKID }
        public enum EnPropNameFilter { InImport }
        public enum EnValueNameFilter { InImport }

        /// <summary>The saved mappings of the table that are in import, in their order (Prn).</summary>
        public static Amin8BindingList<ImportColumnSetting> ListPerOrderColumn(string tableName, EnRelationKIDField relation, EnValueKIDFilter valueFilter,
            EnPropNameFilter propertyFilter, EnValueNameFilter valueNameFilter)
        {
            using (var db = new LinqDataBaseDataContext())
                return new Amin8BindingList<ImportColumnSetting>(db.ImportColumnSettings.Where(s => s.DB_TableName == tableName && s.InImport == true)
                    .OrderBy(s => s.Prn).ToList());
        }

        /// <summary>The messages of the checks of the mapping.</summary>
        public Amin8BindingList<Elsanex.ClsValidationMessage> IValidateMessages { get; set; }

        /// <summary>The title of the mapping's database column in the grids.</summary>
        public string DBColumnTitle
        {
            get { return DBTableColumnSetting != null ? DBTableColumnSetting.DBColumnTitle : DB_ColumnName; }
        }

        /// <summary>
        /// Puts the mapping (back) in the list of the binding source, in import; an error where its checks left messages.
        /// </summary>
        public UpdateResult BindingUnDeleteAsIDataErrorInfoForEntity(BindingSource source)
        {
            if (IValidateMessages != null && IValidateMessages.Count > 0)
                return UpdateResult.Error;
            InImport = true;
            var list = source.List;
            if (list.Contains(this))
                source.ResetItem(list.IndexOf(this));
            else
                list.Add(this);
            return UpdateResult.Succeeded;
        }

        /// <summary>Marks the mapping deleted (out of import); it stays in the list, so a list being read may go on.</summary>
        public UpdateResult BindingDeleteStateAsIDataErrorInfoForEntity(BindingSource source)
        {
            InImport = false;
            int index = source.List.IndexOf(this);
            if (index >= 0)
                source.ResetItem(index);
            return UpdateResult.Succeeded;
        }
    }

    public partial class type
    {
        /// <summary>Adds the row to the changes the next clsDatabase.SaveAll writes (a row always comes in as a new one).</summary>
        public List<UpdateResult> Update(out bool isNew)
        {
            isNew = true;
            LinqDataBaseDataContext.CurrentContext.GetTable<type>().InsertOnSubmit(this);
            return new List<UpdateResult>();
        }
    }

    public partial class clsDatabase
    {
        /// <summary>Writes the pending changes of the shared context; a failure drops them.</summary>
        public static Result SaveAll()
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            try
            {
                db.SubmitChanges();
                return Result.Succeeded;
            }
            catch (Exception)
            {
                var changes = db.GetChangeSet();
                foreach (var row in changes.Inserts)
                    db.GetTable(row.GetType()).DeleteOnSubmit(row);
                return Result.Failed;
            }
        }
    }

    public partial class clsDataAndSetting
    {
        /// <summary>
        /// After a save: the program keeps its lists in the shared context alone, which SaveAll has just written, so
        /// there is nothing more to read again.
        /// </summary>
        public static void RefreshCache()
        {
        }
    }
}
