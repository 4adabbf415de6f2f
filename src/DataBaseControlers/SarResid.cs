using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The settings of the program a screen reads: its printer's paper, version and database.</summary>
    public class ApplicationSetting
    {
        public static ApplicationSetting Current { get; } = new ApplicationSetting();

        /// <summary>1: the small printer paper (the lists' reports are made for it).</summary>
        public int Printer_Size_Type { get; set; } = 1;

        /// <summary>The program's version the screens' choices follow ("1" or "2").</summary>
        public string Version { get; set; } = "1";

        /// <summary>The connection string of the program's database.</summary>
        public string Sqlcon { get { return LinqDataBaseDataContext.ConnectionString; } }

        /// <summary>The settings the program's dialogs share.</summary>
        public ApplicationSetting GeneralSetting { get { return this; } }
    }

    /// <summary>Transactions on the program's database, begun and committed by the screens that read in one.</summary>
    public static class DBcontrols
    {
        public static DbTransaction BeginTrans()
        {
            var db = new LinqDataBaseDataContext();
            var connection = db.Connection;
            connection.Open();
            return connection.BeginTransaction();
        }

        public static void CommitTrans(DbTransaction transaction)
        {
            var connection = transaction.Connection;
            transaction.Commit();
            connection.Close();
        }
    }

    /// <summary>The cash desk's reports: the invoices with due dates (table sarresidtarkibi).</summary>
    public class clsUTSSandogh
    {
        public string pCon { get; set; }

        /// <summary>The due-date invoices of the kind (mode) and account (0: every account), dated between the dates, due
        /// between the due dates (an empty date leaves that side open), of the titles chosen (none chosen: every title),
        /// by date: ID, count (their place), Date, FactorID, factorDescription, SanadCount.</summary>
        public DataTable ReportFactorModatDar(int mode, DbTransaction transaction, long codeHesab, string minDate, string maxDate, List<int> selectedTitles,
            string minDateSarResid, string maxDateSarResid)
        {
            var where = new List<string> { "Mode = @mode" };
            var args = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@mode", mode) };
            if (codeHesab != 0)
            {
                where.Add("CodeHesab = @hesab");
                args.Add(new KeyValuePair<string, object>("@hesab", codeHesab));
            }
            foreach (var bound in new[] { new[] { "Date", ">=", minDate }, new[] { "Date", "<=", maxDate }, new[] { "DateSarResid", ">=", minDateSarResid }, new[] { "DateSarResid", "<=", maxDateSarResid } })
                if (!string.IsNullOrEmpty(bound[2]))
                {
                    string name = "@p" + args.Count;
                    where.Add(bound[0] + " " + bound[1] + " " + name);
                    args.Add(new KeyValuePair<string, object>(name, bound[2]));
                }
            if (selectedTitles != null && selectedTitles.Count > 0)
            {
                var names = selectedTitles.Select((t, i) => "@t" + i).ToList();
                where.Add("TitleCode IN (" + string.Join(", ", names) + ")");
                args.AddRange(selectedTitles.Select((t, i) => new KeyValuePair<string, object>("@t" + i, t)));
            }
            var table = new DataTable("FactorModatDar");
            using (DbCommand command = transaction.Connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "SELECT ID, Date, FactorID, factorDescription, SanadCount FROM dbo.sarresidtarkibi WHERE " + string.Join(" AND ", where) + " ORDER BY Date, ID";
                foreach (var arg in args)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = arg.Key;
                    parameter.Value = arg.Value;
                    command.Parameters.Add(parameter);
                }
                using (DbDataReader reader = command.ExecuteReader())
                    table.Load(reader);
            }
            var count = table.Columns.Add("count", typeof(int));
            count.SetOrdinal(0);
            for (int i = 0; i < table.Rows.Count; i++)
                table.Rows[i]["count"] = i + 1;
            return table;
        }

        /// <summary>Marks the due-date invoice passed (settled); whether there was one to mark.</summary>
        public static bool PasResid(long id)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteCommand("UPDATE dbo.sarresidtarkibi SET Pas = 1 WHERE ID = {0} AND Pas = 0", id) > 0;
        }
    }
}
