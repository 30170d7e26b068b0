using System.Collections.Generic;
using System.Linq;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions related to <c>System.Collections.Generic.IDictionary</c>.
  /// </summary>
  public static class IDictionaryExtensions
  {
    /// <summary>
    /// Determines whether this <c>IDictionary</c> has the same elements as the specified
    /// <c>IDictionary</c> instance with respect to the values being compared.
    /// </summary>
    /// <param name="dictionary">This dictionary.</param>
    /// <param name="otherDictionary">The other dictionary.</param>
    /// <returns>True if the <c>IDictionary</c> has the same elements as the specified <c>IDictionary</c> based on
    ///     the values being compared; otherwise, false.</returns>
    public static bool ContentEquals<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, IEnumerable<KeyValuePair<TKey, TValue>> otherDictionary)
    {
      // A null dictionary counts as empty, so null equals empty. Both sides are sorted by key,
      // then pairs are compared with default equality. Keys must therefore be orderable.
      return (otherDictionary ?? new Dictionary<TKey, TValue>()).OrderBy(kvp => kvp.Key)
        .SequenceEqual((dictionary ?? new Dictionary<TKey, TValue>()).OrderBy(kvp => kvp.Key));
    }

    /// <summary>
    /// Add all entries from one dictionary to another
    /// </summary>
    public static void AddAll<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IDictionary<TKey, TValue> otherDictionary)
    {
      // Adding stops at the first key that already exists, because Add throws. Entries added
      // before that point stay in place.
      foreach (KeyValuePair<TKey, TValue> pair in otherDictionary)
      {
        dictionary.Add(pair.Key, pair.Value);
      }
    }

    /// <summary>
    /// Checks if a dictionary contains any of the specified keys
    /// </summary>
    public static bool ContainsAnyKey<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<TKey> keys)
    {
      // This stops at the first key found. An empty key list returns false.
      foreach (TKey key in keys)
      {
        if (dictionary.ContainsKey(key))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Adds specified keys to the dictionary with a value if it doesn't already exist.
    /// </summary>
    /// <returns>True if key was added; false if no keys added</returns>
    public static bool AddMissingKeys<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<TKey> keys, TValue value)
    {
      bool added = false;
      foreach (TKey key in keys)
      {
        // Existing keys keep their current values and are never overwritten.
        if (!dictionary.ContainsKey(key))
        {
          dictionary.Add(key, value);
          added = true;
        }
      }
      // This is true if at least one key was added.
      return added;
    }
  }
}
