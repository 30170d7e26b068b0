using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading
{
    /// <summary>
    /// <see cref="TaskHelper"/>'s loops over a collection, called on the collection and never cancelled.
    /// </summary>
    public static class EnumerableTaskExtensions
    {
        public static Task ForEachAsync<T>(this IEnumerable<T> collection, Func<T, Task> action)
            => TaskHelper.ForEachAsync(collection, action, CancellationToken.None);

        public static Task<IEnumerable<Task<TResult>>> ParallelForEachAsync<T, TResult>(this IEnumerable<T> collection, Func<T, Task<TResult>> action)
            => TaskHelper.ParallelForEachAsync(collection, action, CancellationToken.None);
    }
}
