using DorroRio.Interfaces;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Convenience extension methods for <see cref="T:IItemContext"/>.
  /// </summary>
  public static class IItemContextExtensions
  {
    /// <summary>
    /// Checks if this <see cref="T:IItemContext"/> references the same item as another <see cref="T:IItemContext"/>.
    /// </summary>
    /// <param name="itemContext1">This <see cref="T:IItemContext"/>.</param>
    /// <param name="itemContext2">Another <see cref="T:IItemContext"/>.</param>
    /// <returns><c>true</c> if the given instances represent the same item; <c>false</c> otherwise</returns>
    /// <remarks>
    /// <para>
    /// Checking if two <code>IItemContext</code> objects reference the same item is non-trivial since null values in
    /// <code>Database</code> and/or <code>Item</code> are not allowed, but this method nonetheless allows either or both values to be null.
    /// If <paramref name="itemContext1"/> and <paramref name="itemContext2"/> are both non-null references, this method checks
    /// equivalence of their <code>Database</code> and <code>Item</code> properties, respectively, in a culture-insensitive manner.
    /// If either or both of <paramref name="itemContext1"/> or <paramref name="itemContext1"/> is <c>null</c> and the other is
    /// <c>null</c> or non-<c>null</c>, <c>true</c> is returned if <paramref name="itemContext1"/> is <c>null</c> and
    /// <paramref name="itemContext2"/> is <c>null</c>. Otherwise, <c>false</c> is returned.
    /// </para>
    /// </remarks>
    public static bool IsEquivalentContext(this IItemContext itemContext1, IItemContext itemContext2)
    {
      // Two nulls count as the same context. One null on either side makes them different.
      if ((itemContext1 == null) && (itemContext2 == null))
      {
        return true;
      }

      if ((itemContext1 == null) || (itemContext2 == null))
      {
        return false;
      }
      // This is an ordinal comparison, so it is case-sensitive and ignores culture.
      if (!string.Equals(itemContext1.Database, itemContext2.Database))
      {
        return false;
      }
      if (!string.Equals(itemContext1.Item, itemContext2.Item))
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Converts thie <see cref="T:IItemContext"/> to a string representation of the object. Items are arranged in the format <i>database</i>[-<i>item</i>].
    /// </summary>
    /// <param name="itemContext">This <see cref="T:IItemContext"/>.</param>
    /// <returns>This instance's dash-delimited string representation, or <c>null</c> if <paramref name="itemContext"/> is <c>null</c>.</returns>
    public static string ToDisplayString(this IItemContext itemContext)
    {
      if (itemContext == null)
      {
        return null;
      }
      // A null Database or Item becomes an empty string here, so only the dash may show.
      return (itemContext.Database + "-" + itemContext.Item);
    }
  }
}
