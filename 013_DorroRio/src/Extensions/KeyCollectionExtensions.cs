namespace DorroRio.Extensions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///   A collection of extension methods for the KeyCollection class.
    /// </summary>
    public static class KeyCollectionExtensions
    {
        /// <summary>
        ///   Converts the collection of <b>Keys</b> of members in the <b>Dictionary</b> object to an array.
        /// </summary>
        /// <typeparam name="TKey">The generic TKey type for the array.</typeparam>
        /// <typeparam name="TValue">The generic TValue type for the array.</typeparam>
        /// <param name="keys">The collection of keys to be converted into an array.</param>
        /// <returns>The array of <b>TKey</b> type objects.</returns>
        public static TKey[] ToArray<TKey, TValue>(this Dictionary<TKey, TValue>.KeyCollection keys)
        {
            // Keys come back in the dictionary's enumeration order. An empty dictionary gives an
            // empty array, and a null collection throws NullReferenceException.
            TKey[] keyArray = new TKey[keys.Count];
            keys.CopyTo(keyArray, 0);

            return keyArray;
        }
    }
}
