namespace Utilities
{
    /// <summary>
    /// The Persian date under the names the club's date dialogs use: today's date and the parts (year with its
    /// slash, month with its slash, day) of the current year's first and last day.
    /// </summary>
    public class MDate
    {
        /// <summary>Today as yyyy/mm/dd.</summary>
        public string ShDate
        {
            get { return PersianDate.TodayString; }
        }

        /// <summary>The current year followed by its slash ("1405/").</summary>
        public static string gh_Year_String
        {
            get { return PersianDate.Today.Year.ToString("0000") + "/"; }
        }

        public static string gh_MinMonth
        {
            get { return "01/"; }
        }

        public static string gh_MinDay
        {
            get { return "01"; }
        }

        public static string gh_MaxMonth
        {
            get { return "12/"; }
        }

        /// <summary>The last day of the current year's last month.</summary>
        public static string gh_MaxDay
        {
            get { return PersianDate.MonthDays(PersianDate.Today.Year, 12).ToString("00"); }
        }

        /// <summary>Whether the first date (yyyy/mm/dd or mm/dd) is not after the second.</summary>
        public static bool gh_CompareTwoDate_OnDate(string fromDate, string toDate)
        {
            return string.CompareOrdinal(ClsNumber.ToLatinDigits(fromDate ?? ""), ClsNumber.ToLatinDigits(toDate ?? "")) <= 0;
        }
    }
}
