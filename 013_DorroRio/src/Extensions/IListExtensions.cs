using DorroRio.Interfaces;
using System;
using System.Collections.Generic;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions related to <c>IList</c>.
  /// </summary>
  public static class IListExtensions
  {
    /// <summary>
    /// Removes all items from an IList that are null or empty. 
    /// Strings are empty if they have no length (String.Empty).
    /// Items that implement IIsEmpty are removed it IsEmpty() returns true.
    /// All other types are removed if the item is null.
    /// </summary>
    /// <typeparam name="T">The item type of the IList.</typeparam>
    /// <param name="list">An IList.</param>
    /// <returns>An IList that no longer contains any items that are null or empty.</returns>
    public static void RemoveNullOrEmptyItems<T>(this IList<T> list)
    {
      list.RemoveNullOrEmptyItemsInternal(false);
    }
    
    
    /// <summary>
    /// Removes null/empty starting at the front of the list until the first non-null/empty is found and then at the back of the list
    /// until the first non-null/empty is found.
    /// 
    /// Does not remove anything between a front and back non-null/empty.
    /// </summary>
    /// <typeparam name="T">The item type of the IList.</typeparam>
    /// <param name="list">An IList.</param>
    public static void TrimNullOrEmptyItems<T>(this IList<T> list)
    {
      list.RemoveNullOrEmptyItemsInternal(true);
    }

    /// <summary>
    /// Removes all null or empty items from the beginning and end of a list
    /// </summary>
    /// <typeparam name="T">The item type of the IList.</typeparam>
    /// <param name="list">An IList.</param>
    /// <param name="trim">If true removes all null or empty items from the beginning of the list until it finds a valid item, then removes all null or empty items  
    ///   from the end of the list until it finds a non null/empty value. This just calls TrimNullOrEmptyItems</param>
    private static void RemoveNullOrEmptyItemsInternal<T>(this IList<T> list, bool trim)
    {
      if (list == null)
      {
        return;
      }

      // Non-nullable value types can never be null or empty, so there is nothing to remove.
      if (default(T) != null)
      {
        //This is a value type, can't be null
        return;
      }

      Type type = typeof(T);
      bool isString = type == typeof(string);
      // A string is never checked for IIsEmpty.
      bool implementsIsEmpty = !isString && typeof(IIsEmpty).IsAssignableFrom(type);

      //First remove from the end of the list
      //Go in reverse order so we don't have to reindex after deleting each item
      for (int index = list.Count - 1; index > -1; index--)
      {
        // The loop runs from the back so that removing an item does not shift the indexes still to
        // visit. In trim mode it stops at the last non-empty item.
        bool itemRemoved = list.RemoveNullOrEmpty(index, isString, implementsIsEmpty);

        //continue removing of items while its empty and the flag is set to find the first non nullOrEmpty item
        if (!itemRemoved && trim)
        {
          break;
        }
      }

      //If it support trimming remove all items from the front of the array too
      if (trim && list.Count >= 1)
      {
        // The count is captured first because every removal at index 0 shrinks the list. It bounds
        // the number of tries, and the loop stops at the first item that stays.
        var count = list.Count;
        for (int index = 0; index < count; index++)
        {
          if (!list.RemoveNullOrEmpty(0, isString, implementsIsEmpty))
          {
            break;
          }
        }
      }
    }

    /// <summary>
    /// Determines if the item at given index is null or empty and removes it.
    /// Strings are empty if they have no length (String.Empty).
    /// Items that implement IIsEmpty are removed it IsEmpty() returns true.
    /// All other types are removed if the item is null.
    /// </summary>
    /// <typeparam name="T">The item type of the IList.</typeparam>
    /// <param name="list">IList of items to be removed.</param>
    /// <param name="index">The index of the item to remove.</param>
    /// <returns>True if item was removed, false otherwise.</returns>
    private static bool RemoveNullOrEmpty<T>(this IList<T> list, int index, bool isString, bool implementsIsEmpty)
    {
      var item = list[index];

      //See if its empty we need to remove
      if (item == null
          || (isString && string.IsNullOrEmpty((item as string).Trim()))
          || (implementsIsEmpty && ((IIsEmpty)item).IsEmpty()))
      {
        list.RemoveAt(index);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Convenience method that shows up natively in IEnumerable types and below. All it does is forward the call to IList.
    /// </summary>
    /// <typeparam name="TItem">The item types of the given IEnumerable items</typeparam>
    /// <param name="list">The IList to append the IEnumerable TItems</param>
    /// <param name="items">The TItems to be appended.</param>
    public static void AddRange<TItem>(this IList<TItem> list, IEnumerable<TItem> items)
    {
      // Null items add nothing and do not throw.
      if (items != null)
      {
        foreach (TItem item in items)
        {
          list.Add(item);
        }
      }
    }
  }
}
