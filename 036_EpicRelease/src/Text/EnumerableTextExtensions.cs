using System.Collections.Generic;

namespace Epic.Release.Text
{
    public static class EnumerableTextExtensions
    {
        /// <summary>The items joined with ", " (StringFormatter.FormatCommaDelimited).</summary>
        public static string FormatCommaDelimited<T>(this IEnumerable<T> items)
        {
            return StringFormatter.FormatCommaDelimited(items);
        }
    }
}
