/*
 * Builds, for a type T and a property named at run time, a predicate expression that a grid filter
 * can pass to a query or compile. filterMethod is the entry point. It returns a keep-all lambda
 * for empty text, and otherwise sends string properties to TextFilter and all other properties to
 * ValueFilter. Both builders use Kind to fold the many FilterOperand values into the twelve cases
 * of the private Comparison enum. The string methods are looked up once into static fields, and
 * every built expression only embeds them in call nodes.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using Utilities;

namespace ServiceControlers
{
    /// <summary>
    /// The grid filter that screens share: p => p.Property (operand) text, for a property named at
    /// run time. Text columns compare as text; other columns take the text converted to their type.
    /// </summary>
    public static class FilterDynamically
    {
        /// <summary>
        /// The one-string overloads of the instance methods Contains, StartsWith and EndsWith, and
        /// the static two-string Compare, are resolved once by reflection so that each filter
        /// reuses them.
        /// </summary>
        static readonly MethodInfo contains = typeof(string).GetMethod("Contains", new[] { typeof(string) });
        static readonly MethodInfo startsWith = typeof(string).GetMethod("StartsWith", new[] { typeof(string) });
        static readonly MethodInfo endsWith = typeof(string).GetMethod("EndsWith", new[] { typeof(string) });
        static readonly MethodInfo compare = typeof(string).GetMethod("Compare", new[] { typeof(string), typeof(string) });

        /// <summary>
        /// The filter on property propertyName of T. An empty filter text keeps every row; text that
        /// does not convert to a non-text column's type keeps none.
        /// </summary>
        public static Expression<Func<T, bool>> filterMethod<T>(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // The parameter is made first so that even the keep-all filter is a proper
            // one-argument lambda over T.
            ParameterExpression p = Expression.Parameter(typeof(T), "p");
            // The empty check runs before the property lookup, so empty text keeps every row even
            // when propertyName is not a property of T. When there is text, such a name makes
            // Expression.Property throw ArgumentException.
            if (string.IsNullOrEmpty(filterString))
                return Expression.Lambda<Func<T, bool>>(Expression.Constant(true), p);
            Expression left = Expression.Property(p, propertyName);
            // The choice goes by the property's declared type and only string counts as text; an
            // int? property, for example, goes to ValueFilter.
            Expression body = left.Type == typeof(string) ? TextFilter(left, filterString, filterOperand) : ValueFilter(left, filterString, filterOperand);
            return Expression.Lambda<Func<T, bool>>(body, p);
        }

        static Expression TextFilter(Expression left, string text, FilterOperand operand)
        {
            Expression right = Expression.Constant(text);
            // This guard sits in front of the Contains, StartsWith and EndsWith calls through
            // AndAlso, which evaluates the call only when the value is not null.
            Expression notNull = Expression.NotEqual(left, Expression.Constant(null, typeof(string)));
            // This is built for every operand but only the four ordering cases use it.
            // String.Compare puts a null value before any text, so no null guard is needed there.
            Expression compared = Expression.Call(compare, left, right);
            Expression zero = Expression.Constant(0);
            switch (Kind(operand))
            {
                case Comparison.StartsWith: return Expression.AndAlso(notNull, Expression.Call(left, startsWith, right));
                // Negating the guarded test makes a null value pass every Not* filter. For a null
                // column with NotStartsWith "ab", the guard is false, AndAlso is false, and Not
                // turns the result into true.
                case Comparison.NotStartsWith: return Expression.Not(Expression.AndAlso(notNull, Expression.Call(left, startsWith, right)));
                case Comparison.EndsWith: return Expression.AndAlso(notNull, Expression.Call(left, endsWith, right));
                case Comparison.NotEndsWith: return Expression.Not(Expression.AndAlso(notNull, Expression.Call(left, endsWith, right)));
                case Comparison.NotContains: return Expression.Not(Expression.AndAlso(notNull, Expression.Call(left, contains, right)));
                // Expression.Equal on two strings uses the string equality operator, so this
                // compares text values, and a null column never equals the non-empty text.
                case Comparison.Equal: return Expression.Equal(left, right);
                case Comparison.NotEqual: return Expression.NotEqual(left, right);
                // Ordering compares the sign of Compare with zero. Column "b" against text "a"
                // gives a positive result, so Greater passes and Less fails.
                case Comparison.Greater: return Expression.GreaterThan(compared, zero);
                case Comparison.GreaterOrEqual: return Expression.GreaterThanOrEqual(compared, zero);
                case Comparison.Less: return Expression.LessThan(compared, zero);
                case Comparison.LessOrEqual: return Expression.LessThanOrEqual(compared, zero);
                // Contains is the fallback for every operand that Kind maps to Contains, including
                // values Kind does not list.
                default: return Expression.AndAlso(notNull, Expression.Call(left, contains, right));
            }
        }

        static Expression ValueFilter(Expression left, string text, FilterOperand operand)
        {
            // A Nullable column is converted with its underlying type's converter; an int? column,
            // for example, uses the Int32 converter.
            Type type = Nullable.GetUnderlyingType(left.Type) ?? left.Type;
            object value;
            try
            {
                // The text is trimmed before conversion, so " 42 " gives 42.
                value = TypeDescriptor.GetConverter(type).ConvertFromString(text.Trim());
            }
            catch (Exception)
            {
                // Any conversion failure turns the whole filter into a constant false, which keeps
                // no rows instead of throwing out of the screen.
                return Expression.Constant(false);
            }
            // The constant takes the column's own type (int? for an int? column) so that both
            // sides of each comparison match. With 42 and GreaterOrEqual, the body reads
            // p.Property >= 42.
            Expression right = Expression.Constant(value, left.Type);
            switch (Kind(operand))
            {
                case Comparison.NotEqual: return Expression.NotEqual(left, right);
                case Comparison.Greater: return Expression.GreaterThan(left, right);
                case Comparison.GreaterOrEqual: return Expression.GreaterThanOrEqual(left, right);
                case Comparison.Less: return Expression.LessThan(left, right);
                case Comparison.LessOrEqual: return Expression.LessThanOrEqual(left, right);
                // Equality is the fallback, so the text operands (Contains, StartsWith and the
                // rest) compare non-text columns by plain equality.
                default: return Expression.Equal(left, right);
            }
        }

        /// <summary>
        /// These are the cases the two builders switch on; Kind maps every FilterOperand onto one
        /// of them.
        /// </summary>
        enum Comparison { Contains, NotContains, StartsWith, NotStartsWith, EndsWith, NotEndsWith, Equal, NotEqual, Greater, GreaterOrEqual, Less, LessOrEqual }

        /// <summary>The comparison the operand stands for; the String* conversion flags that may come with it are left aside.</summary>
        static Comparison Kind(FilterOperand operand)
        {
            // And-ing with the complement of 0xFFC0 clears bits 6 through 15 of the operand, so a
            // value carrying any of those bits still matches its plain case below.
            switch (operand & ~(FilterOperand)0xFFC0)
            {
                case FilterOperand.StartsWith: return Comparison.StartsWith;
                case FilterOperand.NotStartsWith: return Comparison.NotStartsWith;
                case FilterOperand.EndsWith: return Comparison.EndsWith;
                case FilterOperand.NotEndsWith: return Comparison.NotEndsWith;
                case FilterOperand.NotContains: return Comparison.NotContains;
                // The date and extended operands fold into the same comparison as their plain
                // counterparts, so each builder treats them alike.
                case FilterOperand.Equal: case FilterOperand.EqualToDate: case FilterOperand.ExtEqual: return Comparison.Equal;
                case FilterOperand.NotEqual: return Comparison.NotEqual;
                case FilterOperand.GreaterThan: case FilterOperand.GreaterThanDate: return Comparison.Greater;
                case FilterOperand.GreaterThanOrEqual: case FilterOperand.GreaterThanOrEqualToDate: return Comparison.GreaterOrEqual;
                case FilterOperand.LessThan: case FilterOperand.LessThanDate: return Comparison.Less;
                case FilterOperand.LessThanOrEqual: case FilterOperand.LessThanOrEqualToDate: return Comparison.LessOrEqual;
                default: return Comparison.Contains;
            }
        }
    }
}
