using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DataBaseControlers
{
    /// <summary>
    /// The database a screen reaches with its own SQL (the configured connection of the company database):
    /// runs a command, with its named parameters, and reads its rows.
    /// </summary>
    public class DataBaseAccess
    {
        public DataBaseAccess() : this(LinqDataBaseDataContext.ConnectionString) { }

        public DataBaseAccess(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        /// <summary>Runs the command and hands back what the reader or the command gives.</summary>
        public T Run<T>(string sql, CommandType type, IDictionary<string, string> parameters, System.Func<DbCommand, T> read)
        {
            using (DbConnection con = LinqDataBaseDataContext.CreateConnection(ConnectionString))
            {
                con.Open();
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.CommandType = type;
                    if (parameters != null)
                        foreach (var p in parameters)
                        {
                            DbParameter parameter = cmd.CreateParameter();
                            parameter.ParameterName = "@" + p.Key;
                            parameter.Value = p.Value;
                            cmd.Parameters.Add(parameter);
                        }
                    return read(cmd);
                }
            }
        }

        /// <summary>The rows the command gives.</summary>
        public List<DataRow> Rows(string sql, CommandType type = CommandType.Text, IDictionary<string, string> parameters = null)
        {
            return Run(sql, type, parameters, cmd =>
            {
                DataTable table = new DataTable();
                using (DbDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
                var rows = new List<DataRow>();
                foreach (DataRow row in table.Rows)
                    rows.Add(row);
                return rows;
            });
        }
    }
}
