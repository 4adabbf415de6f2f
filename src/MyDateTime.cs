using System;
using System.Globalization;
using Utilities;

namespace Elsanex
{
    /// <summary>Today's date as the screens show it: its year, month and day in the Persian calendar, and month names.</summary>
    public static class MyDateTime
    {
        public static int Year { get { return PersianDate.Today.Year; } }
        public static int Month { get { return PersianDate.Today.Month; } }
        public static int Day { get { return PersianDate.Today.Day; } }

        /// <summary>The Persian name of the month (1 to 12).</summary>
        public static string ConvStrMonName(int month)
        {
            return month >= 1 && month <= 12 ? PersianDate.MonthNames[month - 1] : "";
        }

        /// <summary>The date of the year as a Persian date: a Persian date as it is, a US date (MM/dd/yyyy) converted.</summary>
        public static string StrPersianDate(int year, string date)
        {
            if (PersianDate.TryParse(date, out PersianDate persian))
                return persian.ToString();
            if (DateTime.TryParseExact(date, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime us))
                return PersianDate.ToShamsi(us);
            return date;
        }
    }

    /// <summary>A date of a record, written in the forms the reports print.</summary>
    public class datadate
    {
        private readonly DateTime date;

        public datadate(DateTime date)
        {
            this.date = date;
        }

        /// <summary>The date in the US order, MM/dd/yyyy.</summary>
        public string MakeDate_Us()
        {
            return date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Runs a screen's own SQL on the company database and hands back its rows as a recordset.</summary>
    public class ConnectionManager
    {
        public sq8.ADODB.Recordset AccessQuery(string sql)
        {
            var table = new DataBaseControlers.DataBaseAccess().Run(sql, System.Data.CommandType.Text, null, cmd =>
            {
                var t = new System.Data.DataTable();
                using (var reader = cmd.ExecuteReader())
                    t.Load(reader);
                return t;
            });
            return new sq8.ADODB.Recordset(table);
        }
    }
}
