using System.Collections.Generic;

namespace Utilities
{
    /// <summary>A list of Persian dates, such as the days marked on a calendar.</summary>
    public class PersianDateList : List<PersianDate>
    {
    }

    /// <summary>The kind of a marked calendar day: a working day or a holiday.</summary>
    public enum DayStatus { Normal, Holiday }
}
