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

        // club screens
        /// <summary>Writes the shared context's added rows of a screen to the database and logs the event; false
        /// (with the reason shown) when the database refuses them. The key stays as the screen gave it.</summary>
        public static bool SaveAdd(global::Utilities.EventTypes eventType, ref int id, string formName, global::Utilities.EnumTableName table, string caption)
        {
            return Save(eventType, id, formName, table, caption);
        }

        /// <summary>Writes the shared context's changed rows of a screen to the database and logs the event.</summary>
        public static bool SaveEdit(global::Utilities.EventTypes eventType, int id, string formName, global::Utilities.EnumTableName table, string caption)
        {
            return Save(eventType, id, formName, table, caption);
        }

        private static bool Save(global::Utilities.EventTypes eventType, int id, string formName, global::Utilities.EnumTableName table, string caption)
        {
            try
            {
                LinqDataBaseDataContext.CurrentContext.SubmitChanges();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            Logs.InsertLog(eventType, id, caption + " (" + formName + ")", table);
            return true;
        }
    }

    /// <summary>The program's log of what users do on its screens (written to the trace listeners).</summary>
    public static class Logs
    {
        public static void InsertLog(global::Utilities.EventTypes eventType, int id, string description, global::Utilities.EnumTableName table)
        {
            System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString("s") + " " + eventType + " " + table + " " + id + ": " + description);
        }
    }
}
