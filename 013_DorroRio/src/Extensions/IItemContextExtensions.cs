namespace DorroRio.Extensions
{
    using System;
    using Interfaces;

    /// <summary>
    /// Item Context Extension methods
    /// </summary>
    public static class IItemContextExtensions
    {
        /// <summary>
        /// Are both Contexts null or do they have matching database and item values (case-sensitive)
        /// </summary>
        /// <param name="itemContext1">this Item Context</param>
        /// <param name="itemContext2">Item Context to compare with</param>
        /// <returns>True if itemContext1 is Equivalent to ItemContext2, otherwise false</returns>
        public static bool IsEquivalentContext(this IItemContext itemContext1, IItemContext itemContext2)
        {
            // Two null contexts count as equivalent. Exactly one null is never equivalent.
            if (itemContext1 == null && itemContext2 == null)
            {
                return true;
            }

            if (itemContext1 == null || itemContext2 == null)
            {
                return false;
            }

            // string.Equals without a comparison argument is ordinal and case-sensitive, and
            // treats two null values as equal.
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
        /// Gets a string that can be used for UI display of the data 
        /// </summary>
        /// <param name="itemContext">this Item Context</param>
        /// <returns>formatted string or null</returns>
        public static string ToDisplayString(this IItemContext itemContext)
        {
            if (itemContext == null)
            {
                return null;
            }

            // Null parts concatenate as empty text, so a context with both values null displays as
            // "-".
            return itemContext.Database + "-" + itemContext.Item;
        }
    }
}
