namespace DorroRio.Extensions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///   A collection of extension methods for the ValueCollection class.
    /// </summary>
    public static class ValueCollectionExtensions
    {
        /// <summary>
        /// Converts the collection of <b>Values</b> of members in the <b>Dictionary</b> object to an array.
        /// </summary>
        /// <typeparam name="TKey">The generic TKey type for the array.</typeparam>
        /// <typeparam name="TValue">The generic TValue type for the array.</typeparam>
        /// <param name="values">The collection of values to be converted into an array.</param>
        /// <returns>The array of <b>TValue</b> type objects.</returns>
        public static TValue[] ToArray<TKey, TValue>(this Dictionary<TKey, TValue>.ValueCollection values)
        {
            // Values come back in the same order as the matching keys from the KeyCollection. An
            // empty dictionary gives an empty array.
            TValue[] keyArray = new TValue[values.Count];
            values.CopyTo(keyArray, 0);

            return keyArray;
        }
    }
}
