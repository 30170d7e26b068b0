using System.Collections.Generic;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions related to <c>System.Collections.Generic.KeyCollection</c>.
  /// </summary>
  public static class KeyCollectionExtensions
  {
    /// <summary>
    /// Copies the elements of this instance to a new <c>Array</c>.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys.</typeparam>
    /// <typeparam name="TValue">The type of the values.</typeparam>
    /// <param name="keys">This instance.</param>
    /// <returns>An <c>Array</c> containing copies of the elements of this instance.</returns>
    public static TKey[] ToArray<TKey, TValue>(this Dictionary<TKey, TValue>.KeyCollection keys)
    {
      var array = new TKey[keys.Count];
      keys.CopyTo(array, 0);
      return array;
    }
  }
}
