using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataBaseControlers;
using Utilities;

namespace Facets
{
    /// <summary>How a write to the database ended.</summary>
    public enum SQLResult
    {
        Success,
        Dup,
        Failed,
    }

    public class SQLMess
    {
        public SQLResult Result { get; set; }
        public string Message { get; set; }
    }

    // The voucher import from a sheet.
    public partial class clsFaDB
    {
        /// <summary>The columns a voucher row read from a sheet has (those the user maps sheet columns to), in order.</summary>
        public List<TableColumnSetting> FetchTableColumnSetting(string tableName)
        {
            return typeof(TFListAsnadResult).GetProperties().Where(p => p.GetSetMethod() != null && p.GetIndexParameters().Length == 0)
                .Select((p, i) => new TableColumnSetting
                {
                    TableName = tableName, ColumnName = p.Name, __ColumnName = p.Name, _ColumnName = p.Name, _DBColumnName = p.Name,
                    _DBColumnDesc = p.Name, DataType = p.PropertyType.Name, IsNullable = "true", Priority = i,
                }).ToList();
        }

        /// <summary>
        /// The values of the column that stand more than once in the program's table of that name (with no table,
        /// or one the program doesn't have, none).
        /// </summary>
        public DataTable FetchDuplicatedColumns(ClsColumnProperties column, string tableName)
        {
            var result = new DataTable("Duplicated");
            result.Columns.Add("Value");
            result.Columns.Add("Count", typeof(int));
            if (string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(column.Name) || !MappedTables.ContainsKey(tableName))
                return result;
            var meta = MappedTables[tableName];
            if (!meta.RowType.PersistentDataMembers.Any(m => m.MappedName == column.Name))
                return result;
            foreach (var row in ExecuteQuery<DuplicatedValue>("SELECT CONVERT(NVARCHAR(400), [" + column.Name + "]) AS [Value], COUNT(*) AS [Count] FROM " + meta.TableName + " GROUP BY [" + column.Name + "] HAVING COUNT(*) > 1"))
                result.Rows.Add(row.Value, row.Count);
            return result;
        }

        public class DuplicatedValue
        {
            public string Value { get; set; }
            public int Count { get; set; }
        }

        private Dictionary<string, System.Data.Linq.Mapping.MetaTable> MappedTables
        {
            // a table that two entity classes map stands once
            get { return Mapping.GetTables().GroupBy(t => t.TableName.Replace("dbo.", "")).ToDictionary(g => g.Key, g => g.First()); }
        }

        /// <summary>
        /// Inserts the rows of the sheet into the program's table of that name (the columns it holds; identity
        /// columns only with isIdentity); Failed when the program has no such table or the insert fails.
        /// </summary>
        public SQLMess InsertNew(DataTable data, string tableName, ClsColumnProperties columns, bool? inImport, bool? isIdentity)
        {
            if (!MappedTables.ContainsKey(tableName))
                return new SQLMess { Result = SQLResult.Failed, Message = tableName };
            try
            {
                u_qg_xx_import(ref data, tableName, inImport, isIdentity);
                return new SQLMess { Result = SQLResult.Success };
            }
            catch (System.Exception ex)
            {
                return new SQLMess { Result = SQLResult.Failed, Message = ex.Message };
            }
        }

        /// <summary>
        /// Checks the voucher rows read from a sheet before they are saved: Dup when a row's voucher number stands
        /// in the user's fiscal year already, Failed when a row names no account of the chart, else Success.
        /// </summary>
        public SQLMess InsertNew(Amin8BindingList<TFListAsnadResult> rows, ClsColumnProperties columns)
        {
            int year = Elsanex.Program.User == null ? PersianDate.Today.Year : Elsanex.Program.User.year_id;
            var numbers = ExecuteQuery<decimal>("SELECT [san_no] FROM [dbo].[roozheader] WHERE [DorehId] = {0}", year).ToList();
            if (rows.Any(r => numbers.Contains(r._HRef)))
                return new SQLMess { Result = SQLResult.Dup };
            var accounts = GetTable<hesab>().Select(h => h.code).ToList();
            if (rows.Any(r => !accounts.Contains(r.code.ToDecimal())))
                return new SQLMess { Result = SQLResult.Failed };
            return new SQLMess { Result = SQLResult.Success };
        }
    }
}
