using System.Collections.Generic;

namespace Epic.Release.Extensions
{
    public static class QueueExtensions
    {
        /// <summary>Dequeues up to count items (fewer when the queue runs out), in queue order.</summary>
        public static List<T> DequeueMultiple<T>(this Queue<T> queue, int count)
        {
            var items = new List<T>();
            while (items.Count < count && queue.Count > 0)
            {
                items.Add(queue.Dequeue());
            }

            return items;
        }
    }
}
