using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorroRio.Extensions
{
    public static class ListExtensions
    {
        [Obsolete("Use this instead: string.Join<T>(separator, list);")]
        public static string Join(this List<string> value, string separator)
        {
            return string.Join(separator, value);
        }

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <typeparam name="TCollectionType">The type of the ollection type.</typeparam>
        /// <param name="list">The list.</param>
        /// <param name="items">The items.</param>
        public static void AddRange<TCollectionType>(this ObservableCollection<TCollectionType> list, IEnumerable<TCollectionType> items)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    list.Add(item);
                }
            }
        }

    } //end class
}
