using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Utilities
{
    /// <summary>The order a date's parts are written in.</summary>
    public enum enDateFormat { YYYYMMDD, DDMMYYYY }

    /// <summary>The calendar a date is shown in.</summary>
    public enum enCalendarType { Persian, Gregorian }

    /// <summary>A Persian (solar) date by its parts.</summary>
    public class PersianDateTime
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }

        /// <summary>The date's parts in that order, with the separator between them (1403-05-09).</summary>
        public string ToString(enDateFormat format, string separator)
        {
            string y = Year.ToString("0000"), m = Month.ToString("00"), d = Day.ToString("00");
            return format == enDateFormat.YYYYMMDD ? y + separator + m + separator + d : d + separator + m + separator + y;
        }
    }

    public static class DataTableEntities
    {
        /// <summary>An object of the type for each row, its properties filled from the columns of the same name.</summary>
        public static List<T> ConvertToEntityList<T>(this DataTable table) where T : new()
        {
            var properties = typeof(T).GetProperties().Where(p => p.CanWrite && table.Columns.Contains(p.Name)).ToList();
            return table.Rows.Cast<DataRow>().Select(row =>
            {
                var item = new T();
                foreach (var p in properties)
                    if (row[p.Name] != DBNull.Value)
                    {
                        Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        p.SetValue(item, Convert.ChangeType(row[p.Name], type));
                    }
                return item;
            }).ToList();
        }
    }
}
