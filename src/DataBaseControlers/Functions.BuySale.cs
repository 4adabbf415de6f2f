using System.Data;
using System.Data.Common;

namespace DataBaseControlers
{
    // Sales and purchase: the stored procedures its screens call.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// The warehouses' loss lines (h1) that the condition the caller builds keeps; the condition may name the
        /// parameters @Year, @TaTarikh, @AzTarikh and @Bank_Shoemare.
        /// </summary>
        public DataTable spGet_infoAnbarOft(string Cond, int Year, string TaTarikh, string AzTarikh, int Bank_Shoemare)
        {
            bool open = Connection.State == ConnectionState.Open;
            if (!open)
                Connection.Open();
            try
            {
                using (DbCommand cmd = Connection.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM dbo.infoAnbarOft AS h1 WHERE " + Cond + " ORDER BY h1.DateAddvand, h1.ID";
                    AddParameter(cmd, "@Year", Year);
                    AddParameter(cmd, "@TaTarikh", TaTarikh);
                    AddParameter(cmd, "@AzTarikh", AzTarikh);
                    AddParameter(cmd, "@Bank_Shoemare", Bank_Shoemare);
                    var table = new DataTable("infoAnbarOft");
                    using (DbDataReader reader = cmd.ExecuteReader())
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

        /// <summary>
        /// The net sheet's lines between the two dates (Shamsi, inclusive) of the warehouse (0: all): of every goods
        /// (isSafiKala) or of the one goods code_kf, of the loads listed (none listed: all), by goods and load, or in
        /// the order given (a property, then "desc" where it falls).
        /// </summary>
        public System.Collections.Generic.List<viewBargeSafi> sp_BargeSafi(bool isSafiKala, decimal code_kf, System.Collections.Generic.List<int> bargs,
            string azTarikh, string taTarikh, int codeAnbar, string order)
        {
            var rows = System.Linq.Enumerable.ToList(System.Linq.Queryable.Where(GetTable<viewBargeSafi>(), v => string.Compare(v.Tarikh, azTarikh) >= 0
                && string.Compare(v.Tarikh, taTarikh) <= 0 && (codeAnbar == 0 || v.CodeAnbar == codeAnbar)));
            if (!isSafiKala)
                rows = rows.FindAll(v => v.Matead == (long)code_kf);
            if (bargs != null && bargs.Count > 0)
                rows = rows.FindAll(v => bargs.Contains(v.Barg));
            string[] parts = (order ?? "").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            var property = parts.Length == 0 ? null : typeof(viewBargeSafi).GetProperty(parts[0]);
            if (property == null)
                return System.Linq.Enumerable.ToList(System.Linq.Enumerable.ThenBy(System.Linq.Enumerable.OrderBy(rows, v => v.Matead), v => v.Barg));
            return parts.Length > 1 && parts[1].ToLowerInvariant() == "desc"
                ? System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderByDescending(rows, v => property.GetValue(v, null)))
                : System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(rows, v => property.GetValue(v, null)));
        }

        static void AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? System.DBNull.Value;
            cmd.Parameters.Add(parameter);
        }
    }
}
