using System;

namespace Utilities
{
    /// <summary>The date and time as the reports' headers print them.</summary>
    public static class Amin8Date
    {
        public static DateTime Date_Now => DateTime.Now;

        public static DayOfWeek GetDayOfWeek(DateTime date) => date.DayOfWeek;

        /// <summary>The Persian name of the day of the week.</summary>
        public static string GetDayName(DayOfWeek day) => PersianDate.DayNames[(int)day];

        /// <summary>The time as hhmmss with no spaces.</summary>
        public static string DateTimeToStringWithOutSpace(DateTime date) => date.ToString("HHmmss");
    }

    /// <summary>Today's Persian date, and the Persian names of the months.</summary>
    public static class Amin8ShamsiDate
    {
        public static PersianDate Date => PersianDate.Today;

        public static string GetMonthName(int month) => PersianDate.MonthNames[month - 1];
    }

    public static class Amin8StringDateTime
    {
        /// <summary>The text padded with zeros on the left to the length (the right of a right-to-left line).</summary>
        public static string ZfillRight(string text, int length) => (text ?? "").PadLeft(length, '0');
    }
}
