using System;
using System.Globalization;

namespace Utilities
{
    /// <summary>Dates as the reports compare them.</summary>
    public static class Dat
    {
        /// <summary>The Shamsi date of the day as a number yyyyMMdd (a day outside the calendar's range is taken at its edge).</summary>
        public static decimal Miladi2ShamsiDecimal(DateTime date)
        {
            var calendar = new PersianCalendar();
            if (date < calendar.MinSupportedDateTime)
                date = calendar.MinSupportedDateTime;
            if (date > calendar.MaxSupportedDateTime)
                date = calendar.MaxSupportedDateTime;
            return calendar.GetYear(date) * 10000m + calendar.GetMonth(date) * 100m + calendar.GetDayOfMonth(date);
        }
    }
}
