using System;
using System.Data;
using System.Data.Linq;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The program's shared data: the data set of its local tables and the shared context's rows.</summary>
    public static class DataBase
    {
        /// <summary>The program's data set (tables the screens keep locally).</summary>
        public static DataSet AminDataSet { get; } = new DataSet("AminDataSet");

        /// <summary>
        /// Reads again the rows of the table or view (by its name) that the shared context holds, so a screen sees
        /// what others changed; with force false only when the local data set holds no table of that name.
        /// </summary>
        public static void LocalForceRefreshByTableName(bool force, string tableName)
        {
            if (!force && AminDataSet.Tables.Contains(tableName))
                return;
            LinqDataBaseDataContext db = LinqDataBaseDataContext.CurrentContext;
            var table = db.Mapping.GetTables().FirstOrDefault(t =>
                string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(t.TableName, "dbo." + tableName, StringComparison.OrdinalIgnoreCase));
            if (table == null || table.RowType.IdentityMembers.Count == 0)
                return;
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.GetTable(table.RowType.Type).Cast<object>().ToList());
        }
    }
}
