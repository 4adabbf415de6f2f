using System.Data;
using System.Data.Common;

namespace DataBaseControlers
{
    /// <summary>The company database reached with a screen's own SQL: reads the rows a query gives.</summary>
    public class DbProxy
    {
        public static DbProxy Instance { get; } = new DbProxy();

        /// <summary>The rows of the query.</summary>
        public DataTable FillData(string sql)
        {
            return new DataBaseAccess().Run(sql, CommandType.Text, null, cmd =>
            {
                var table = new DataTable();
                using (DbDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
                return table;
            });
        }
    }
}
