using System;
using System.Collections.Generic;
using System.Linq;

namespace mLib
{
    /// <summary>An invoice marked as checked, as kept in checked.xml beside the program.</summary>
    public class factorchecked
    {
        public long fId { get; set; }
    }

    public static class Extensions
    {
        /// <summary>The items in order, each left out when an earlier kept item equals it by the given test.</summary>
        public static IEnumerable<T> Distinct<T>(this IEnumerable<T> source, Func<T, T, bool> equals)
        {
            var kept = new List<T>();
            foreach (var item in source)
                if (!kept.Any(k => equals(k, item)))
                    kept.Add(item);
            return kept;
        }
    }
}
