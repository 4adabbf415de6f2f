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
    }
}
