/*
 * Reads speed invoices from dbo.SpeedFactor into DataTables, either by status within a date range
 * or by the invoice numbers named in another table. Both public readers build a parameterized
 * SELECT and pass it to Read, which runs it on the connection of the adapter's one data context
 * and loads the result. The adapter owns that context for its whole life, so all calls share one
 * connection and Dispose must be called when done.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The speed (restaurant table) invoices, table SpeedFactor, as the reserved invoices screen reads them.</summary>
    public partial class Factors
    {
        public class FactorsTableAdapter : IDisposable
        {
            /// <summary>
            /// One context for the adapter's lifetime; every Read reuses its connection.
            /// </summary>
            private readonly LinqDataBaseDataContext db = new LinqDataBaseDataContext();

            /// <summary>The invoices of the status between the two Shamsi dates (inclusive).</summary>
            public DataTable FillByForSpeedFactor(global::Utilities.EnSpeedFactorStatus status, string fromDate, string toDate)
            {
                var table = new DataTable("SpeedFactor");
                // The status is sent as its integer value; null dates are sent as empty strings
                // rather than NULL.
                Read(table, "SELECT * FROM dbo.SpeedFactor WHERE Status = @Status AND FactorDate >= @FromDate AND FactorDate <= @ToDate ORDER BY ID",
                    "@Status", (int)status, "@FromDate", fromDate ?? "", "@ToDate", toDate ?? "");
                return table;
            }

            /// <summary>Fills the table with the invoices that the picked rows name (column FacID; rows deleted left out).</summary>
            public int Fill(DataTable table, DataTable selected)
            {
                // Rows deleted from the picked table are skipped, since their values can no longer
                // be read; duplicates are dropped, so FacID 5, 5, 9 gives two ids.
                var ids = selected.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).Select(r => Convert.ToInt64(r["FacID"])).Distinct().ToList();
                // With no ids there is no query at all, and the table is left as it was.
                if (ids.Count == 0)
                    return 0;
                var args = ids.SelectMany((id, i) => new object[] { "@p" + i, id }).ToArray();
                // Each id gets its own parameter, so two ids give "ID IN (@p0, @p1)" and no value
                // is written into the SQL text.
                Read(table, "SELECT * FROM dbo.SpeedFactor WHERE ID IN (" + string.Join(", ", ids.Select((id, i) => "@p" + i)) + ") ORDER BY ID", args);
                // This counts every row in the table, including any it held before this call.
                return table.Rows.Count;
            }

            /// <summary>
            /// args holds name and value pairs in turn, so its length must be even.
            /// </summary>
            private void Read(DataTable table, string sql, params object[] args)
            {
                var con = db.Connection;
                // The connection is opened on first use and left open for later calls on the same
                // adapter.
                if (con.State != ConnectionState.Open)
                    con.Open();
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;
                    for (int i = 0; i < args.Length; i += 2)
                    {
                        var parameter = cmd.CreateParameter();
                        parameter.ParameterName = (string)args[i];
                        parameter.Value = args[i + 1];
                        cmd.Parameters.Add(parameter);
                    }
                    // Load adds the read rows to the table and builds its columns from the reader
                    // when it has none.
                    using (DbDataReader reader = cmd.ExecuteReader())
                        table.Load(reader);
                }
            }

            public void Dispose()
            {
                db.Dispose();
            }
        }
    }
}
