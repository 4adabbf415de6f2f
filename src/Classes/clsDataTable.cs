using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Elsanex.Classes
{
    /// <summary>Runs a query of the program's database.</summary>
    public static class clsDataTable
    {
        /// <summary>The results of the query run once for each value given to its parameter (its one @name), in that order.</summary>
        public static IEnumerable<T> SqlServer<T>(string sql, params int[] values)
        {
            string query = Regex.Replace(sql, @"@\w+", "{0}");
            var db = DataBaseControlers.LinqDataBaseDataContext.CurrentContext;
            return values.SelectMany(v => db.ExecuteQuery<T>(query, v).ToList()).ToList();
        }
    }
}
