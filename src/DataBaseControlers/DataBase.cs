using System;
using System.Collections.Generic;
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

        // invoice types (Browse_FactorType): the data set's tables of mapped tables, read and written as a whole
        /// <summary>Select reads the data set's tables anew; Update writes their rows.</summary>
        public enum AccessToDataBase { Select, Update }

        /// <summary>
        /// The entity tables the screens keep in AminDataSet, those named as a mapped table: Select reads each anew
        /// from the database (its pending changes dropped); Update writes each one's added, changed and deleted rows
        /// to the database, by the table's key, and accepts them. Columns that the table doesn't map stay local.
        /// </summary>
        public static void sync_Amin8Entities(AccessToDataBase access)
        {
            using (var db = new LinqDataBaseDataContext())
                foreach (DataTable table in AminDataSet.Tables)
                {
                    var meta = MappedTable(db, table.TableName);
                    if (meta == null)
                        continue;
                    if (access == AccessToDataBase.Select)
                        Read(db, meta, table);
                    else
                        Write(db, meta, table);
                }
        }

        /// <summary>The data set's table of the mapped table of that name, read from the database the first time.</summary>
        public static DataTable Amin8Entity(string tableName)
        {
            if (AminDataSet.Tables.Contains(tableName))
                return AminDataSet.Tables[tableName];
            using (var db = new LinqDataBaseDataContext())
            {
                var meta = MappedTable(db, tableName);
                var table = new DataTable(tableName);
                foreach (var member in meta.RowType.PersistentDataMembers)
                    table.Columns.Add(member.MappedName, Nullable.GetUnderlyingType(member.Type) ?? member.Type);
                table.PrimaryKey = meta.RowType.IdentityMembers.Select(m => table.Columns[m.MappedName]).ToArray();
                Read(db, meta, table);
                AminDataSet.Tables.Add(table);
                return table;
            }
        }

        private static System.Data.Linq.Mapping.MetaTable MappedTable(LinqDataBaseDataContext db, string tableName)
        {
            return db.Mapping.GetTables().FirstOrDefault(t => string.Equals(t.TableName, "dbo." + tableName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase));
        }

        private static void Read(LinqDataBaseDataContext db, System.Data.Linq.Mapping.MetaTable meta, DataTable table)
        {
            var members = meta.RowType.PersistentDataMembers.Where(m => table.Columns.Contains(m.MappedName)).ToList();
            table.Rows.Clear();
            foreach (var entity in db.GetTable(meta.RowType.Type).Cast<object>())
            {
                var row = table.NewRow();
                foreach (var member in members)
                    row[member.MappedName] = member.MemberAccessor.GetBoxedValue(entity) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            table.AcceptChanges();
        }

        private static void Write(LinqDataBaseDataContext db, System.Data.Linq.Mapping.MetaTable meta, DataTable table)
        {
            var keys = meta.RowType.IdentityMembers.Select(m => m.MappedName).ToList();
            var columns = meta.RowType.PersistentDataMembers.Where(m => table.Columns.Contains(m.MappedName) && !m.IsDbGenerated)
                .Select(m => m.MappedName).ToList();
            string name = meta.TableName;
            foreach (DataRow row in table.Rows)
            {
                var version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                var values = new List<object>();
                Func<string, string> param = c => { values.Add(row[c, version] == DBNull.Value ? null : row[c, version]); return "{" + (values.Count - 1) + "}"; };
                string where = string.Join(" AND ", keys.Select(k => "[" + k + "] = " + param(k)));
                switch (row.RowState)
                {
                    case DataRowState.Deleted:
                        db.ExecuteCommand("DELETE FROM " + name + " WHERE " + where, values.ToArray());
                        break;
                    case DataRowState.Modified:
                        string set = string.Join(", ", columns.Where(c => !keys.Contains(c)).Select(c => "[" + c + "] = " + param(c)));
                        db.ExecuteCommand("UPDATE " + name + " SET " + set + " WHERE " + where, values.ToArray());
                        break;
                    case DataRowState.Added:
                        values.Clear();
                        string into = string.Join(", ", columns.Select(c => "[" + c + "]"));
                        string vals = string.Join(", ", columns.Select(c => param(c)));
                        db.ExecuteCommand("INSERT INTO " + name + " (" + into + ") VALUES (" + vals + ")", values.ToArray());
                        break;
                }
            }
            table.AcceptChanges();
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
