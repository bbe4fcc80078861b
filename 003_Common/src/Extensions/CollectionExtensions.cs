using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Common.Extensions
{
    /// <summary>
    /// Removal by condition, lookup with a default and duplicates over collections.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Removes every item that matches; an observable collection reports each removal.
        /// </summary>
        /// <returns>How many items were removed.</returns>
        public static int RemoveAll<T>(this Collection<T> items, Func<T, bool> match)
        {
            var toRemove = items.Where(match).ToList();
            foreach (var item in toRemove)
                items.Remove(item);
            return toRemove.Count;
        }

        /// <summary>
        /// The value under the key, or the type's default when there is none.
        /// </summary>
        public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return key != null && dictionary.TryGetValue(key, out var value) ? value : default;
        }

        /// <summary>
        /// The items that occur more than once, each of them once.
        /// </summary>
        public static IEnumerable<T> Duplicates<T>(this IEnumerable<T> items)
        {
            return items.GroupBy(item => item).Where(group => group.Count() > 1).Select(group => group.Key);
        }
    }
}
