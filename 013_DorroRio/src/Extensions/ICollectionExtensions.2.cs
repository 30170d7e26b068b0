using System.Collections.Generic;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions related to <c>System.Collections.Generic.ICollection</c> and descendents.
  /// </summary>
  public static class ICollectionExtensions
  {
    /// <summary>
    /// Returns this instance's elements copied to a new <c>Array</c>. .
    /// </summary>
    /// <typeparam name="T">The type of elements.</typeparam>
    /// <param name="values">This instance.</param>
    /// <returns>An <c>Array</c> containing a copy of this collection's elements.</returns>
    public static T[] ToArray<T>(this ICollection<T> values)
    {
      // The array is sized from Count before the copy, so the collection must not change while it
      // is being copied.
      var array = new T[values.Count];
      values.CopyTo(array, 0);
      return array;
    }
  }
}
