using System.Collections.Generic;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions related to one dimensional C#-style arrays. These include Object[], but not Object[,].
  /// </summary>
  public static class ArrayExtensions
  {
    /// <summary>
    /// Converts this one-dimensional C#-style array to a <c>List</c> of the same type.
    /// </summary>
    /// <typeparam name="T">The type of the elements of the array.</typeparam>
    /// <param name="source">This array.</param>
    /// <returns>A <c>List</c> of the same type containing all of the elements of this array, in the same order.</returns>
    public static List<T> ToList<T>(this T[] source)
    {
      // This copies the array, so later changes to the list do not affect the array.
      return new List<T>(source);
    }

    /// <summary>
    /// Returns the element of this one-dimensional C#-style array at the specified index or the default value of the type of
    /// the array's elements if the specified index is out-of-bounds.
    /// </summary>
    /// <typeparam name="T">The type of the elements of the array.</typeparam>
    /// <param name="source">This array.</param>
    /// <param name="index">The index of the element to get.</param>
    /// <returns>If <paramref name="index"/> is in the bounds of this array, this method returns the element at that
    ///   index. Otherwise, it returns the default value of type <typeparamref name="T"/>.</returns>
    public static T GetElementOrDefault<T>(this T[] source, int index)
    {
      return source.GetElementOrDefault(index, default(T));
    }

    /// <summary>
    /// Returns the element of this one-dimensional C#-style array at the specified index or <paramref name="defaultValue"/>
    /// if the specified index is out-of-bounds.
    /// </summary>
    /// <typeparam name="T">The type of the elements of the array.</typeparam>
    /// <param name="source">This array.</param>
    /// <param name="index">The index of the element to get.</param>
    /// <param name="defaultValue">The value to return if <paramref name="index"/> is out-of-bounds.</param>
    /// <returns>If <paramref name="index"/> is in the bounds of this array, this method returns the element at that
    ///   index. Otherwise, it returns <paramref name="defaultValue"/>.</returns>
    public static T GetElementOrDefault<T>(this T[] source, int index, T defaultValue)
    {
      // Any index below 0 or at or past Length returns the fallback, and no exception is thrown. A
      // null array still throws.
      return ((index < 0) || (index >= source.Length)) ? defaultValue : source[index];
    }
  }
}
