using System;
using System.Collections.Generic;

namespace Epic.Release.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds the items that are not null; a null sequence adds nothing.
        /// </summary>
        public static void AddNoNulls<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                if (item != null)
                {
                    collection.Add(item);
                }
            }
        }

        /// <summary>
        /// Adds every item; a null sequence or a null item throws (items before a null one stay added).
        /// </summary>
        public static void AddAndThrowNulls<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            foreach (var item in items)
            {
                if (item == null)
                {
                    throw new ArgumentNullException(nameof(items), "The sequence holds a null item.");
                }

                collection.Add(item);
            }
        }
    }
}
