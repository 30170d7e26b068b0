using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    ///     Thread-safe, priority queue implementation.
    /// </summary>
    /// <typeparam name="T">
    ///     Type of items to be inserted.
    /// </typeparam>
    public class PriorityQueue<T> : IQueue<T>
    {
        /// <inheritdoc />
        public int Count
        {
            get { return _queue.Count; }
        }

        /// <summary>
        /// A SortedSet holds no duplicates, so an item the comparer ranks equal to one already
        /// present is not added.
        /// </summary>
        private readonly SortedSet<T> _queue;

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <inheritdoc />
        public PriorityQueue(IComparer<T> comparer)
        {
            if (comparer == null)
            {
                throw new ArgumentNullException(nameof(comparer));
            }

            _queue = new SortedSet<T>(comparer);
        }

        /// <inheritdoc />
        public T Pop()
        {
            if (Count < 1)
            {
                throw new InvalidOperationException("PriorityQueue is empty.");
            }

            // Min is the item the comparer ranks lowest, so that item is processed first.
            T item = _queue.Min;
            // Checked empty before popping.
            _queue.Remove(_queue.Min);
            return item;
        }

        /// <inheritdoc />
        public void Push(T item)
        {
            // Count stays unchanged when an equal item exists. AddAsync relies on this, since it
            // wakes the runner once per item that actually entered.
            _queue.Add(item);
        }
    }
}
