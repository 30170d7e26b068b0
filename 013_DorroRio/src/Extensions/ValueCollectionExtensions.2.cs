using System.Collections.Generic;

namespace DorroRio.Extensions
{
    /// <summary>
    /// Extensions related to <c>System.Collections.Generic.ValueCollection</c>.
    /// </summary>
    public static class ValueCollectionExtensions
    {
        /// <summary>
        /// Returns this instance's values copied to a new <c>Array</c>.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys.</typeparam>
        /// <typeparam name="TValue">The type of the values.</typeparam>
        /// <param name="values">This instance.</param>
        /// <returns>An <c>Array</c> containing copies of the elements of this instance.</returns>
        public static TValue[] ToArray<TKey, TValue>(this Dictionary<TKey, TValue>.ValueCollection values)
        {
            // The array length comes from Count taken before the copy.
            var array = new TValue[values.Count];
            values.CopyTo(array, 0);
            return array;
        }
    }
}
