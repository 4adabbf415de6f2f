using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The program's database read by a SELECT that a screen writes.</summary>
    public static class AminDatabase
    {
        public static DataTable GetSelect(string sql)
        {
            return DBRoozHeader.Query(sql);
        }
    }

    /// <summary>The centres (concourses) whose records the archive keeps.</summary>
    public class Concources
    {
        /// <summary>The centres the user works with: every centre of the database (one company a database).</summary>
        public List<concourse> GetConcource(int userId, bool all)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<concourse>().ToList();
        }
    }
}
