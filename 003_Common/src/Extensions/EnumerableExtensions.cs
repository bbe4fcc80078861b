using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Extensions
{
    /// <summary>
    /// Order and uniqueness checks over sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// True when every item is strictly greater than the one before it.
        /// </summary>
        public static bool IsStrictSorted<T>(this IEnumerable<T> items) where T : IComparable<T>
        {
            return items.IsStrictSorted((lhs, rhs) => lhs.CompareTo(rhs));
        }

        /// <summary>
        /// True when the comparison puts every item strictly after the one before it.
        /// </summary>
        public static bool IsStrictSorted<T>(this IEnumerable<T> items, Comparison<T> comparison)
        {
            bool first = true;
            T previous = default(T);
            foreach (T item in items)
            {
                if (!first && comparison(previous, item) >= 0)
                {
                    return false;
                }

                previous = item;
                first = false;
            }

            return true;
        }

        /// <summary>
        /// True when some item stands more than once.
        /// </summary>
        public static bool HasDuplicates<T>(this IEnumerable<T> items)
        {
            HashSet<T> seen = new HashSet<T>();
            return items.Any(item => !seen.Add(item));
        }
    }
}
