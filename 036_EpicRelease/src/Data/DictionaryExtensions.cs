using System;
using System.Collections.Generic;

namespace Epic.Release.Data
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// A new dictionary holding the same entries, its keys compared with the given comparer.
        /// </summary>
        public static Dictionary<TKey, TValue> Clone<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException(nameof(dictionary));
            }

            var clone = new Dictionary<TKey, TValue>(comparer);
            foreach (var pair in dictionary)
            {
                clone.Add(pair.Key, pair.Value);
            }

            return clone;
        }
    }
}
