namespace DorroRio.Extensions
{
    using System.Collections.Generic;

    /// <summary>
    /// A collection of extension methods for objects implementing <see cref="System.Collections.Generic.ICollection{T}"/>.
    /// </summary>
    public static class ICollectionExtensions
    {
        /// <summary>
        /// Converts a collection of objects to an array.
        /// </summary>
        /// <typeparam name="T">The generic type for the array.</typeparam>
        /// <param name="values">The collection of values to be converted into an array.</param>
        /// <returns>The array of <typeparamref name="T"/> objects.</returns>
        public static T[] ToArray<T>(this ICollection<T> values)
        {
            // The array is sized from Count so CopyTo fills it exactly. An empty collection gives
            // an empty array, and a null collection throws NullReferenceException.
            T[] keyArray = new T[values.Count];
            values.CopyTo(keyArray, 0);

            return keyArray;
        }
    }
}
