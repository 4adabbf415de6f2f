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
                using (DbCommand cmd = ((DbConnection)Connection).CreateCommand())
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

        static void AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? System.DBNull.Value;
            cmd.Parameters.Add(parameter);
        }
    }
}
