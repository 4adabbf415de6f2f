/*
 * Builds expression-tree predicates that filter rows of type T by one named property. Each public
 * method picks Equals, Contains or StartsWith and chooses whether to negate it. Compare then
 * builds one lambda that turns the boxed property value into text and calls that string method on
 * it with the filter text. The caller gets an Expression and can compile it into a delegate.
 */
using System;
using System.Linq.Expressions;

namespace DataBaseControlers
{
    public partial class clsFilterExpression
    {
        // The filters of a list's rows on one of their properties, compared as text.
        public static Expression<Func<T, bool>> GenerateEqualStatementForObject<T>(string propertyName, string filterString)
        {
            return Compare<T>(propertyName, filterString, "Equals", false);
        }

        public static Expression<Func<T, bool>> GenerateUnEqualStatementForObject<T>(string propertyName, string filterString)
        {
            return Compare<T>(propertyName, filterString, "Equals", true);
        }

        public static Expression<Func<T, bool>> GenerateContainsStatementForObject<T>(string propertyName, string filterString)
        {
            return Compare<T>(propertyName, filterString, "Contains", false);
        }

        public static Expression<Func<T, bool>> GenerateUnContainsStatementForObject<T>(string propertyName, string filterString)
        {
            return Compare<T>(propertyName, filterString, "Contains", true);
        }

        public static Expression<Func<T, bool>> GenerateStartsWithStatementForObject<T>(string propertyName, string filterString)
        {
            return Compare<T>(propertyName, filterString, "StartsWith", false);
        }

        public static Expression<Func<T, bool>> GenerateUnStartsWithStatementForObject<T>(string propertyName, string filterString)
        {
            return Compare<T>(propertyName, filterString, "StartsWith", true);
        }

        /// <summary>row => (the property's value as text, "" for none).method(text), negated when asked.</summary>
        private static Expression<Func<T, bool>> Compare<T>(string propertyName, string filterString, string method, bool negate)
        {
            ParameterExpression row = Expression.Parameter(typeof(T), "row");
            // Expression.Property throws ArgumentException while the expression is built if T has
            // no property of that name. Boxing to object lets the single Convert.ToString(object)
            // overload serve any property type.
            Expression value = Expression.Convert(Expression.Property(row, propertyName), typeof(object));
            // Convert.ToString(object) formats IFormattable values with the current culture, so
            // 1.5 can become "1,5" and then fail to equal "1.5".
            Expression text = Expression.Call(typeof(Convert).GetMethod("ToString", new[] { typeof(object) }), value);
            // The single-string overloads compare ordinally and case-sensitively, so "Ali" starts
            // with "Al" but not with "al". A null filter becomes "", so Contains and StartsWith
            // match every row and Equals matches only values whose text is empty.
            Expression test = Expression.Call(text, typeof(string).GetMethod(method, new[] { typeof(string) }), Expression.Constant(filterString ?? ""));
            if (negate)
                test = Expression.Not(test);
            return Expression.Lambda<Func<T, bool>>(test, row);
        }
    }
}
