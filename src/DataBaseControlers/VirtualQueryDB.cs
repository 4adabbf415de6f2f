using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The rows of the view ViewReferFactor (invoices to refer to), as the screens read them.</summary>
    public partial class ViewReferFactorDataTable : DataTable
    {
    }

    /// <summary>
    /// A query over the invoices to refer to (ViewReferFactor): the caller adds the condition ("Where") and the
    /// dates from (ts_fac) and to (te_fac); the rows come with their totals (Medret: MablagOmoomi, TedadKol, TedadRadif).
    /// </summary>
    public class VirtualQueryDB
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>The totals of the last rows read.</summary>
        public Dictionary<string, object> Medret { get; } = new Dictionary<string, object>();

        public static VirtualQueryDB Search()
        {
            return new VirtualQueryDB();
        }

        public void AddParameter(string name, object value)
        {
            parameters[name] = value;
        }

        /// <summary>Fills the table with the rows that the condition and dates keep, and sums them up in Medret.</summary>
        public DataTable GetViewReferFactorDataTable(ViewReferFactorDataTable table)
        {
            string sql = "SELECT * FROM dbo.ViewReferFactor WHERE " + (parameters.ContainsKey("Where") ? Convert.ToString(parameters["Where"]) : "1=1");
            if (parameters.ContainsKey("ts_fac"))
                sql += " AND date_fac >= @ts_fac";
            if (parameters.ContainsKey("te_fac"))
                sql += " AND date_fac <= @te_fac";
            using (var db = new LinqDataBaseDataContext())
            {
                var con = db.Connection;
                con.Open();
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql + " ORDER BY SH_FAC";
                    foreach (var name in new[] { "ts_fac", "te_fac" }.Where(parameters.ContainsKey))
                    {
                        var parameter = cmd.CreateParameter();
                        parameter.ParameterName = "@" + name;
                        parameter.Value = parameters[name];
                        cmd.Parameters.Add(parameter);
                    }
                    using (DbDataReader reader = cmd.ExecuteReader())
                        table.Load(reader);
                }
            }
            var rows = table.Rows.Cast<DataRow>().ToList();
            Medret["MablagOmoomi"] = rows.Sum(r => Convert.ToDecimal(r["MablagOmoomi"]));
            Medret["TedadKol"] = rows.Sum(r => Convert.ToDecimal(r["TedadKol"]));
            Medret["TedadRadif"] = rows.Count;
            return table;
        }
    }
}
