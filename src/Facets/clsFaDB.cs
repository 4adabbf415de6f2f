using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataBaseControlers;
using Utilities;

namespace Facets
{
    /// <summary>
    /// The program's database as the import screens and the change history reach it: the
    /// program's context, with plain SQL commands beside its tables.
    /// </summary>
    public partial class clsFaDB : LinqDataBaseDataContext
    {
        public clsFaDB()
        {
        }

        /// <summary>The database of the user's company; the screen's setting does not change it.</summary>
        public clsFaDB(EnSetrr setrr, user currentUser)
        {
        }

        /// <summary>Runs the SQL text and returns the first column of its first row.</summary>
        public object ExecuteScalar(string sql)
        {
            return TableExecuteScalar(sql);
        }
            /// <summary>Conversions between the screens' lists and data tables.</summary>
        public FunctionBL FunctionBL
        {
            get { return new FunctionBL(); }
        }

        /// <summary>The table the serial import fills: its rows are tozih.</summary>
        private const string SerialImportTable = "tozih";

        /// <summary>
        /// The column settings of the table the serial import fills, one row a column (TableName, ColumnName,
        /// DataType, IsNullable); a null isIdentity takes identity columns and others alike.
        /// </summary>
        public DataTable u_qg_xx_GetListTableColumnSetting(bool? inImport, bool? isIdentity)
        {
            var meta = MappedTable(SerialImportTable);
            var table = new DataTable();
            foreach (var name in new[] { "TableName", "ColumnName", "DataType", "IsNullable" })
                table.Columns.Add(name);
            foreach (var m in meta.RowType.PersistentDataMembers.Where(m => isIdentity == null || m.IsDbGenerated == isIdentity))
                table.Rows.Add(SerialImportTable, m.MappedName, m.DbType, m.CanBeNull.ToString());
            return table;
        }

        /// <summary>The mapping of the program's table of that name.</summary>
        private System.Data.Linq.Mapping.MetaTable MappedTable(string tableName)
        {
            var type = typeof(LinqDataBaseDataContext).Assembly.GetTypes().First(t => t.GetCustomAttributes(typeof(System.Data.Linq.Mapping.TableAttribute), false)
                .Cast<System.Data.Linq.Mapping.TableAttribute>().Any(a => string.Equals(a.Name, "dbo." + tableName, StringComparison.OrdinalIgnoreCase)));
            return Mapping.GetTable(type);
        }

        /// <summary>
        /// Inserts the rows of the data table into the named table: the columns the table holds, identity columns
        /// only when isIdentity is true.
        /// </summary>
        public void u_qg_xx_import(ref DataTable data, string tableName, bool? inImport, bool? isIdentity)
        {
            var meta = MappedTable(tableName);
            DataTable rows = data;
            var columns = meta.RowType.PersistentDataMembers
                .Where(m => (isIdentity == true || !m.IsDbGenerated) && rows.Columns.Contains(m.MappedName)).ToList();
            string sql = columns.Count == 0
                ? "INSERT INTO " + meta.TableName + " DEFAULT VALUES"
                : "INSERT INTO " + meta.TableName + " (" + string.Join(", ", columns.Select(c => "[" + c.MappedName + "]")) + ") VALUES ("
                  + string.Join(", ", columns.Select((c, i) => "{" + i + "}")) + ")";
            foreach (DataRow row in rows.Rows)
                ExecuteCommand(sql, columns.Select(c => row[c.MappedName] == DBNull.Value ? null : row[c.MappedName]).ToArray());
        }
    }

    /// <summary>Conversions between lists of rows and data tables.</summary>
    public class FunctionBL
    {
        /// <summary>A data table with one column a public property of T and one row an item.</summary>
        public DataTable fnDataSetToDataTable<T>(IEnumerable<T> items)
        {
            var props = typeof(T).GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToList();
            var table = new DataTable(typeof(T).Name);
            foreach (var p in props)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in items)
                table.Rows.Add(props.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            return table;
        }

        /// <summary>One T a row of the table, its properties filled from the columns of the same name.</summary>
        public Amin8BindingList<T> fnDataTableToBindingList<T>(DataTable table) where T : new()
        {
            return new Amin8BindingList<T>(new ClsUTExcel().ConvertDataTableToListNative<T>(table));
        }
    }
}
