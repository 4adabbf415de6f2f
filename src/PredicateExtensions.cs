using System;
using System.Linq.Expressions;

namespace Elsanex
{
    /// <summary>Starting points for a grid's filter predicates.</summary>
    public static class PredicateExtensions
    {
        /// <summary>The predicate a filter starts from: every row passes.</summary>
        public static Expression<Func<T, bool>> Begin<T>()
        {
            return row => true;
        }
    }
}
