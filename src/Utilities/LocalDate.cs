using System;
using System.Globalization;

namespace Utilities
{
    /// <summary>Dates as the goods attribute values keep them: a Shamsi date typed by the user as the whole number
    /// yyyyMMdd of its Gregorian day.</summary>
    public static class LocalDate
    {
        /// <summary>The Gregorian day of the Shamsi date as yyyyMMdd ("1405/09/22" gives 20261213); a text that is no
        /// date throws a FormatException.</summary>
        public static int Shamsi2Miladi(string shamsi)
        {
            DateTime date = PersianDate.Parse(shamsi).ToDateTime();
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }
    }

    /// <summary>The current date and time as the screens write them into the user's action log.</summary>
    public static class DateTimeLocaly
    {
        /// <summary>Now: the Shamsi date and the time ("1405/09/22 21:40:05").</summary>
        public static string CurrentTimeDateString
        {
            get { return PersianDate.ToShamsi(DateTime.Now) + " " + DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture); }
        }
    }

    /// <summary>Reading the values the screens' boxes hold.</summary>
    public static class Validators
    {
        /// <summary>The whole number the text holds (Persian digits and separators read); 0 for a text that holds none.</summary>
        public static int ParseInt(string text)
        {
            return ClsNumber.ToInt(text);
        }
    }
}
