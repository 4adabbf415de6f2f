using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Utilities
{
    /// <summary>The filters of the import grids: a row's property, as text, compared with the text the user filters on.</summary>
    public static class WhereBuilder
    {
        /// <summary>The public property of that name (any case); null where the type has none.</summary>
        public static PropertyInfo GetProperty(Type type, string propertyName)
        {
            return type.GetProperty(propertyName ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>Rows whose property text starts with, ends with, equals or (else) contains the filter; every row for an empty filter.</summary>
        public static Expression<Func<T, bool>> BuildPredicate<T>(PropertyInfo property, string filterString, FilterOperand filterOperand)
        {
            return row => Matches(property, row, filterString, filterOperand);
        }

        private static bool Matches(PropertyInfo property, object row, string filter, FilterOperand operand)
        {
            if (string.IsNullOrEmpty(filter) || property == null)
                return true;
            string text = Convert.ToString(property.GetValue(row, null)) ?? "";
            switch (operand)
            {
                case FilterOperand.StartsWith: return text.StartsWith(filter);
                case FilterOperand.EndsWith: return text.EndsWith(filter);
                case FilterOperand.Equal: return text == filter;
                default: return text.Contains(filter);
            }
        }
    }

    /// <summary>The name of the member an expression reads (x => x.Name gives "Name"), for columns named after properties.</summary>
    public static class GetName
    {
        public static string NameProperty<T>(Expression<Func<T, object>> member)
        {
            Expression body = member.Body is UnaryExpression convert ? convert.Operand : member.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
