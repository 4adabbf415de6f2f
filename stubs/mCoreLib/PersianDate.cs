// Plain stand-in for mCoreLib's Persian date helpers (namespace mCoreLib.PersianDate): turns a
// DateTime into a Persian (solar hijri) date string "yyyy/MM/dd" and back, with
// System.Globalization.PersianCalendar.
using System;
using System.Globalization;

namespace mCoreLib.PersianDate
{
    public static class PersianDateExtensions
    {
        static readonly PersianCalendar calendar = new PersianCalendar();

        public static string ToPersianDate(this DateTime date)
        {
            return string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(date), calendar.GetMonth(date), calendar.GetDayOfMonth(date));
        }

        public static DateTime ToGeorgianDateTime(this string persianDate)
        {
            string[] parts = persianDate.Split('/', '-');
            return calendar.ToDateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), 0, 0, 0, 0);
        }
    }
}
