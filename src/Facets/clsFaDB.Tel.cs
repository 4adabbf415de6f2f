using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using DataBaseControlers;

namespace Facets
{
    // The phone book import from Excel (frmImportTel): the columns of its table, and its saved column pairs.
    public partial class clsFaDB
    {
        /// <summary>How an added record is written: saved at once.</summary>
        public enum EnAddType { SaveOnly }

        /// <summary>The columns of the program's table of that name (one setting a column, KID its place from 1).</summary>
        public List<TableColumnSetting> GetTableColumnSetting(string tableName)
        {
            return TableColumnSetting.ListPerOrderColumn(tableName, TablePermission.AccessofUser).ToList();
        }

        /// <summary>The database's tables, as the import screens reach them.</summary>
        public clsFaDB Def
        {
            get { return this; }
        }

        public Table<ImportColumnSetting> ImportColumnSetting
        {
            get { return GetTable<ImportColumnSetting>(); }
        }

        /// <summary>Adds the column pair and saves it, under the phone book's table (Tel) when it names none.</summary>
        public void ADD(ImportColumnSetting setting, EnAddType addType)
        {
            if (string.IsNullOrEmpty(setting.DB_TableName))
                setting.DB_TableName = "Tel";
            ImportColumnSettings.InsertOnSubmit(setting);
            SubmitChanges();
        }

        /// <summary>Deletes the saved column pair (none where it is null).</summary>
        public void Delete(ImportColumnSetting setting)
        {
            if (setting == null)
                return;
            ImportColumnSettings.DeleteOnSubmit(ImportColumnSettings.Single(s => s.KID == setting.KID));
            SubmitChanges();
        }

        /// <summary>The text as a value of the named type (Int32, Decimal, ...); an empty text is the type's default.</summary>
        public object ChangeTypeValue(string value, string typeName)
        {
            Type type = Type.GetType("System." + typeName) ?? typeof(string);
            if (string.IsNullOrEmpty(value))
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            return Convert.ChangeType(value, type);
        }
    }
}
