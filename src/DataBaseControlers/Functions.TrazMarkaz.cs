using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// Runs a query that a screen built for its own SqlConnection (its text and parameters as given) over this
        /// context's connection, and returns its rows: the account totals per cost centre (BrowseTrazAndMarkaz,
        /// TraazAndMarkaz) read VIEW_ShenavarNimeHesabMarkaz so.
        /// </summary>
        public DataTable Fill(SqlCommand command)
        {
            var con = Connection;
            bool open = con.State == ConnectionState.Open;
            if (!open)
                con.Open();
            try
            {
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = command.CommandText;
                    foreach (SqlParameter p in command.Parameters)
                    {
                        DbParameter q = cmd.CreateParameter();
                        q.ParameterName = p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
                        q.Value = p.Value ?? DBNull.Value;
                        cmd.Parameters.Add(q);
                    }
                    var table = new DataTable();
                    using (DbDataReader reader = cmd.ExecuteReader())
                        table.Load(reader);
                    return table;
                }
            }
            finally
            {
                if (!open)
                    con.Close();
            }
        }
    }
}
