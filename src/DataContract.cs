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
        public FactorReader tmpDB { get; } = new FactorReader();
        public bool showSalesLongDate { get; set; }
    }

    /// <summary>Reads invoices.</summary>
    public class FactorReader
    {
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
                var connection = (DbConnection)db.Connection;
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
