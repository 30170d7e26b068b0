using System;
using System.Collections.Generic;
using System.Linq;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Provides extension methods to enumerables of various types.
  /// </summary>
  public static class IEnumerableExtensions
  {
    /// <summary>
    /// Copies value into a new list
    /// </summary>
    /// <param name="value">the IEnumerable&lt;T&gt; to copy into a new list</param>
    /// <typeparam name="T">the enumerable type</typeparam>
    /// <returns>a new list holding the elements of value, or null if value is null</returns>
    public static IList<T> ConvertToList<T>(this IEnumerable<T> value)
    {
      // Null gives null rather than an empty list.
      return value != null ? new List<T>(value) : null;
    }

    /// <summary>
    /// Maps the elements of an enumerable collection from one type to another.
    /// </summary>
    /// <typeparam name="T">The element type of the source collection.</typeparam>
    /// <typeparam name="U">The element type of the output collection.</typeparam>
    /// <param name="source">A sequence of values to be mapped.</param>
    /// <param name="convert">A function that is applied to each element of the collection, returning a
    ///   converted output element.</param>
    /// <returns>An enumerable collection whose elements are the result of the mapping.</returns>
    public static IEnumerable<U> Map<T, U>(this IEnumerable<T> source, Func<T, U> convert)
    {
      // Mapping is lazy: convert runs only while the result is enumerated, and it runs again each
      // time.
      foreach (var input in source)
      {
        yield return convert(input);
      }
    }

    /// <summary>
    /// Returns the first item of the enumerable collection or the default if empty
    /// </summary>
    /// <typeparam name="T">The element type of the source collection.</typeparam>
    /// <param name="items">An enumerable collection.</param>
    /// <returns>The first item of the enumerable collection if not empty or the default.</returns>
    public static T GetFirst<T>(this IEnumerable<T> items)
    {
      if (items == null)
      {
        return default(T);
      }
      // The enumerator is disposed even when the sequence ends early.
      using (IEnumerator<T> enumerator = items.GetEnumerator())
      {
        // An empty or null sequence gives default(T), which cannot be told apart from a first
        // element that equals the default.
        return enumerator.MoveNext() ? enumerator.Current : default(T);
      }
    }
  }
}
