using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The calendars a date is stored or shown in.</summary>
    public enum EnDateCoding
    {
        Shamsi,
        Miladi,
    }

    /// <summary>The calendars a screen stores and shows its dates in: the program keeps Shamsi dates.</summary>
    public static class EnSetrrDates
    {
        public static EnDateCoding DateCoding(this EnSetrr setrr) => EnDateCoding.Shamsi;

        public static EnDateCoding DateCodingForShow(this EnSetrr setrr) => EnDateCoding.Shamsi;
    }

    public static class UtilityDateTime
    {
        /// <summary>The latest date a date box may take: the last the Shamsi calendar holds.</summary>
        public static DateTime GetMaxDataTime(List<Control> controls, object from, object to)
        {
            return new PersianCalendar().MaxSupportedDateTime.Date;
        }
    }
}
