using System;
using System.Collections.Generic;
using System.Data.Common;
using DataBaseControlers;

namespace DataContract
{
    public static class FactorInfo
    {
        /// <summary>An invoice as a list of invoices reads it: its number and amount.</summary>
        public class FactorRecord
        {
            public int Factcode { get; set; }
            public decimal FactAmount { get; set; }
        }
    }
}

namespace Elsanex
{
    /// <summary>The tables the invoices of each type are kept in: every type in the invoices view (ViewReferFactor).</summary>
    public static class FactorList
    {
        public static FactorTables Name2TableName { get; } = new FactorTables();

        public class FactorTables
        {
            public string this[int factorType] { get { return "ViewReferFactor"; } }
        }
    }

    /// <summary>What the screens of the session share: the controls whose look the session sets, its data reads, and its
    /// choices (long dates in the sales lists).</summary>
    public class CurrentSession
    {
        public static CurrentSession Instance { get; } = new CurrentSession();

        public List<System.Windows.Forms.Control> ActiveList { get; } = new List<System.Windows.Forms.Control>();
        public SessionReader tmpDB { get; } = new SessionReader();
        public bool showSalesLongDate { get; set; }

        /// <summary>The colour scheme the user chose (0: the program's own).</summary>
        public int CurrentColorScheme { get; set; }

        /// <summary>The colour the user's preferences give a part of a screen: the screen's own while none is kept.</summary>
        public System.Drawing.Color RefreshView(System.Drawing.Color color, PrefrenceState part)
        {
            return color;
        }

        public System.Drawing.Color RefreshView(System.Drawing.Color color, VarType kind)
        {
            return color;
        }
    }

    /// <summary>The parts of a screen whose colours the preferences keep.</summary>
    public enum PrefrenceState { GridBackColor }

    /// <summary>How a preference is kept.</summary>
    public enum VarType { RetString }

    /// <summary>The session's reads of invoices and of accounts.</summary>
    public class SessionReader
    {
        /// <summary>The turnover of each general account (kol) between the two Shamsi dates, from the vouchers' rows: its
        /// code and name, debit and credit (Bedhkr, BesTankar), its balance on the debit or credit side (MantghiBedhkr,
        /// MantghiBestankar) and the whole turnover (Jam), by code.</summary>
        public System.Data.DataTable GetGardeshKols(string fromDate, string toDate)
        {
            var table = Utilities.GeneralFun.TableFill("SELECT k.[code] AS [Code_K], k.[title] AS [Name_K], SUM(r.[bedeh]) AS [Bedhkr], SUM(r.[bestan]) AS [BesTankar]"
                + " FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] INNER JOIN [dbo].[hesab] m ON m.[code] = r.[code]"
                + " INNER JOIN [dbo].[hesab] k ON k.[code] = m.[Code_Hesab_kol] WHERE h.[Date] >= @p0 AND h.[Date] <= @p1 GROUP BY k.[code], k.[title] ORDER BY k.[code]",
                fromDate ?? "", toDate ?? "");
            table.Columns.Add("MantghiBedhkr", typeof(decimal));
            table.Columns.Add("MantghiBestankar", typeof(decimal));
            table.Columns.Add("Jam", typeof(decimal));
            foreach (System.Data.DataRow row in table.Rows)
            {
                decimal bed = Convert.ToDecimal(row["Bedhkr"]), bes = Convert.ToDecimal(row["BesTankar"]);
                row["MantghiBedhkr"] = Math.Max(bed - bes, 0);
                row["MantghiBestankar"] = Math.Max(bes - bed, 0);
                row["Jam"] = bed + bes;
            }
            return table;
        }

        /// <summary>The invoices of the type whose numbers are between the two, dated between the two Shamsi dates.</summary>
        public FactorQuery GetFactorListByNo(int factorType, string fromDate, string toDate, int fromNumber, int toNumber)
        {
            return new FactorQuery(factorType, fromDate, toDate, fromNumber, toNumber);
        }
    }

    /// <summary>A read of invoices, made from the table it is given.</summary>
    public class FactorQuery
    {
        private readonly int factorType, fromNumber, toNumber;
        private readonly string fromDate, toDate;

        public FactorQuery(int factorType, string fromDate, string toDate, int fromNumber, int toNumber)
        {
            this.factorType = factorType;
            this.fromDate = fromDate;
            this.toDate = toDate;
            this.fromNumber = fromNumber;
            this.toNumber = toNumber;
        }

        /// <summary>The invoices, by number, from the table of their type (FactorList.Name2TableName).</summary>
        public List<DataContract.FactorInfo.FactorRecord> ToList(string table)
        {
            var list = new List<DataContract.FactorInfo.FactorRecord>();
            if (table != FactorList.Name2TableName[factorType])
                return list;
            using (var db = new LinqDataBaseDataContext())
            {
                var connection = db.Connection;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT SH_FAC, MablagOmoomi FROM dbo.ViewReferFactor WHERE et_fac = @type AND SH_FAC >= @from AND SH_FAC <= @to"
                        + " AND date_fac >= @fromDate AND date_fac < @toDate ORDER BY SH_FAC";
                    var values = new Dictionary<string, object>
                    {
                        { "@type", factorType }, { "@from", fromNumber }, { "@to", toNumber },
                        { "@fromDate", Utilities.PersianDate.ToMiladi(fromDate) ?? DateTime.MinValue }, { "@toDate", (Utilities.PersianDate.ToMiladi(toDate) ?? DateTime.MaxValue.AddDays(-1)).AddDays(1) }
                    };
                    foreach (var value in values)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = value.Key;
                        parameter.Value = value.Value;
                        command.Parameters.Add(parameter);
                    }
                    using (DbDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            list.Add(new DataContract.FactorInfo.FactorRecord { Factcode = Convert.ToInt32(reader[0]), FactAmount = Convert.ToDecimal(reader[1]) });
                }
            }
            return list;
        }
    }
}
