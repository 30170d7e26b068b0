/*
 * FIFO queue over the framework Queue that can drop duplicates on Push. With a comparer, an item
 * is enqueued only if no queued item compares equal (result 0); without one, as in
 * ValidationQueueProcessor, every item is enqueued.
 */
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.ProcessorQueues
{
    public class Queue<T> : IQueue<T>
    {
        private readonly IComparer<T> _comparer;
        private readonly System.Collections.Generic.Queue<T> _queue = new System.Collections.Generic.Queue<T>();

        public Queue() { }

        public Queue(IComparer<T> duplicateComparer)
        {
            if (duplicateComparer == null)
            {
                throw new ArgumentNullException(nameof(duplicateComparer));
            }
            _comparer = duplicateComparer;
        }

        public int Count => _queue.Count;

        public T Pop()
        {
            return _queue.Dequeue();
        }

        public void Push(T item)
        {
            if (_comparer == null || !ContainsDuplicate(item))
            {
                _queue.Enqueue(item);
            }
        }

        /// <summary>
        /// Linear scan of the queued items, so each Push with a comparer costs O(n). For example,
        /// with a comparer that matches by key, pushing A, B, A leaves Count at 2.
        /// </summary>
        private bool ContainsDuplicate(T item)
        {
            foreach (var comparerItem in _queue)
            {
                if (_comparer.Compare(item, comparerItem) == 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
