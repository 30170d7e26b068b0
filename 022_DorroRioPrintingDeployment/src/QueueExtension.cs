using System.Collections.Generic;
namespace DorroRio.Printing.Deployment
{
    public static class QueueExtension
    {
        /// <summary>
        /// Lazily dequeues up to count items and stops early once the queue empties; items leave
        /// the queue only as they are enumerated.
        /// </summary>
        public static IEnumerable<T> DequeueMultiple<T>(this Queue<T> queue, int count)
        {
            for (int i = 0; i < count && queue.Count > 0; i++)
            {
                yield return queue.Dequeue();
            }
        }
    }
}
