using System.Data;
using System.Data.Common;
using System.Data.Linq;
using DataBaseControlers;

namespace Facets
{
    // warehouse: the stores and the screens' own settings tables
    public partial class clsFaDB
    {
        /// <summary>The stores (warehouses and showrooms).</summary>
        public Table<store> store
        {
            get { return GetTable<store>(); }
        }

        /// <summary>Writes the changes made through this context.</summary>
        public void ProcessTransaction()
        {
            SubmitChanges();
        }

        /// <summary>Whether the database holds a table of that name.</summary>
        public bool CheckTableExist(string tableName)
        {
            try
            {
                TableExecuteScalar("SELECT COUNT(*) FROM [dbo].[" + tableName.Replace("]", "]]") + "] WHERE 1 = 0");
                return true;
            }
            catch (DbException)
            {
                return false;
            }
        }

        /// <summary>The rows of the table of that name: at most top rows (0: all of them).</summary>
        public DataTable GetTable(string tableName, int top)
        {
            bool open = Connection.State == ConnectionState.Open;
            if (!open)
                Connection.Open();
            try
            {
                using (DbCommand cmd = Connection.CreateCommand())
                {
                    cmd.CommandText = "SELECT " + (top > 0 ? "TOP (" + top + ") " : "") + "* FROM [dbo].[" + tableName.Replace("]", "]]") + "]";
                    cmd.Transaction = Transaction;
                    var table = new DataTable(tableName);
                    using (var reader = cmd.ExecuteReader())
                        table.Load(reader);
                    return table;
                }
            }
            finally
            {
                if (!open)
                    Connection.Close();
            }
        }
    }

    /// <summary>The store table's own updates.</summary>
    public static class StoreTableExtensions
    {
        /// <summary>Sets the columns the assignments name (SQL "column = value" parts) on the store with that code.</summary>
        public static void Code(this Table<store> stores, int code, string assignments)
        {
            stores.Context.ExecuteCommand("UPDATE [dbo].[store] SET " + assignments + " WHERE [Code] = {0}", code);
        }
    }
}
