using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities
{
    /// <summary>The last sort or search of a browse screen: the column, the text (or the sort direction), the
    /// comparison's name (a FilterOperand member) and the select that gives the same rows.</summary>
    public class FilterDescriptor
    {
        public FilterDescriptor(string columnName, string filterString, string filterOperand, string selectText)
        {
            ColumnName = columnName;
            FilterString = filterString;
            FilterOperand = filterOperand;
            SelectText = selectText;
        }

        public string ColumnName { get; set; }
        public string FilterString { get; set; }
        public string FilterOperand { get; set; }
        public string SelectText { get; set; }
    }

    /// <summary>Orders a list on a property named at run time (the grid's sorted column).</summary>
    public static class PropertyOrdering
    {
        public static IOrderedEnumerable<T> OrderBy<T>(this IEnumerable<T> source, string propertyName)
        {
            var property = typeof(T).GetProperty(propertyName);
            return source.OrderBy(p => property.GetValue(p, null));
        }

        public static IOrderedEnumerable<T> OrderByDescending<T>(this IEnumerable<T> source, string propertyName)
        {
            var property = typeof(T).GetProperty(propertyName);
            return source.OrderByDescending(p => property.GetValue(p, null));
        }
    }
}
