using System;
using System.Globalization;

namespace DataBaseControlers
{
    /// <summary>Small helpers of the screens: the view-only test, Persian dates and money text.</summary>
    public static class Utility
    {
        /// <summary>The grid format of money columns.</summary>
        public static string DgvFormatCurrency { get; set; } = "#,##0";

        public static bool CheckCoReportInCode { get; set; }
        public static string FieldNameCmNorRep { get; set; }
        public static string PG_BrowseSs { get; set; }

        /// <summary>True when the screen only shows the record, so its inputs are read-only.</summary>
        public static bool IsReadOnly_OnlyView(global::Utilities.FormState state)
        {
            return state == global::Utilities.FormState.View;
        }

        /// <summary>The day of a Persian date written yyyy/mm/dd.</summary>
        public static DateTime ConvertToDateTime(string persianDate)
        {
            string[] p = persianDate.Split('/');
            return new PersianCalendar().ToDateTime(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]), 0, 0, 0, 0);
        }

        /// <summary>A Persian date as the server keeps it: yyyy/MM/dd, with two-digit month and day ("1405/1/2" gives "1405/01/02").</summary>
        public static string ChangeDateToSarvar(string date)
        {
            if (string.IsNullOrWhiteSpace(date))
                return date;
            string[] p = date.Trim().Split('/');
            return p.Length == 3 ? int.Parse(p[0]).ToString("0000") + "/" + int.Parse(p[1]).ToString("00") + "/" + int.Parse(p[2]).ToString("00") : date;
        }

        /// <summary>The amount with thousands separators and no decimals.</summary>
        public static string FormatMoney(string amount)
        {
            decimal d;
            return decimal.TryParse(amount, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? Math.Round(d).ToString("#,##0") : amount;
        }
    }
}
