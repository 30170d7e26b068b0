using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs a lazy sequence to its end now, so its work (and its errors) happen here; returns the items.</summary>
        public static IReadOnlyList<T> EagerLoad<T>(this IEnumerable<T> source)
        {
            return source.ToList();
        }
    }
}
