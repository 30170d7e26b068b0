/*
 * Holds processor queues keyed by the full name of each queue's runtime type, forwards their
 * diagnostics through SubscribeTo, and turns every queue's FinishLogged event into a signal on one
 * shared auto-reset event. RunAllAsync starts RunAsync on each registered queue and completes when
 * all of them have ended. DoOnAllFinishedAsync waits for that signal, then checks every queue
 * under its own lock and calls the callback once, when all report a count of zero. Queues must be
 * added before RunAllAsync is called to be started by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Threading;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// Container for IProcessorQueue instances 
    /// </summary>
    /// <remarks>
    /// This enables mulitple concurrent queue processing, and concurrent access to different ProcessorQueues
    /// </remarks>
    public class ProcessorQueueCollectionBase : AutomationObservableBase, IProcessorQueueCollection
    {
        /// <summary>
        /// Auto-reset: each Set releases a single wait, and several finish signals raised before
        /// anyone waits collapse into one wakeup.
        /// </summary>
        private readonly AutoResetEvent _queueFinishedEvent = new AutoResetEvent(false);
        /// <summary>
        /// Keyed by the concrete type's full name, so the lookup holds at most one queue per class.
        /// </summary>
        private readonly Dictionary<string, IProcessorQueue> _queuesByType = new Dictionary<string, IProcessorQueue>();
        private bool _disposed;

        /// <summary>
        /// Add a queue to this collection
        /// </summary>
        /// <param name="queue">Queue to add</param>
        /// <exception cref="ArgumentNullException">Thrown if the queue parameter is null</exception>
        public void AddQueue(IProcessorQueue queue)
        {
            if (queue == null)
            {
                throw new ArgumentNullException(nameof(queue));
            }

            // Subscriptions are made before the lookup entry is written, and a queue replaced by a
            // later one of the same type stays subscribed.
            base.SubscribeTo(queue);
            // A finish report from any single queue wakes DoOnAllFinishedAsync, which then
            // rechecks every queue.
            queue.FinishLogged += QueueFinishedHandler;
            _queuesByType[queue.GetType().FullName] = queue; // replace if exists
        }

        private void QueueFinishedHandler(object sender, EventArgs eventArgs)
        {
            _queueFinishedEvent.Set();
        }

        /// <inheritdoc />
        public IProcessorQueue GetQueue(string typeName)
        {
            IProcessorQueue processorQueue;
            // The name must match Type.FullName exactly, using the dictionary's default
            // case-sensitive comparison.
            if (!_queuesByType.TryGetValue(typeName, out processorQueue))
            {
                throw new Exception("Could not retrieve queue of type " + typeName);
            }
            return processorQueue;
        }

        /// <inheritdoc />
        public async Task RunAllAsync(CancellationToken token)
        {
            // Select is lazy, so each RunAsync is started only when WhenAll enumerates the
            // sequence.
            IEnumerable<Task> runTasks = _queuesByType.Values.Select(queue => queue.RunAsync(token));
            await Task.WhenAll(runTasks);
        }

        /// <inheritdoc />
        public async Task DoOnAllFinishedAsync(DoOnAllFinishedDelegate func, CancellationToken token)
        {
            // Each wakeup triggers a full recheck; the loop ends once the callback has run, or
            // when the wait returns false.
            while (await _queueFinishedEvent.WaitAsync(token))
            {
                var queueOfQueues = new Queue<IProcessorQueue>();
                foreach (IProcessorQueue queue in _queuesByType.Values)
                {
                    queueOfQueues.Push(queue);
                }

                if (await QueueEmptyAsync(queueOfQueues, token))
                {
                    func();
                    break;
                }
            }
        }

        private async Task<bool> QueueEmptyAsync(Queue<IProcessorQueue> queueOfQueues, CancellationToken token)
        {
            if (queueOfQueues.Count == 0)
            {
                return true;
            }

            IProcessorQueue queue = queueOfQueues.Pop();
            // Each queue's lock is held while the remaining queues are checked, so the result
            // reflects one moment in which none of them could receive items through AddAsync. The
            // && stops at the first nonempty queue, and the locks are released in reverse order as
            // the recursion unwinds. For ProcessorQueueBase queues, Count also includes an item
            // that is still being processed.
            await queue.LockAsync(token);
            try
            {
                return queue.Count == 0 && await QueueEmptyAsync(queueOfQueues, token);
            }
            finally
            {
                queue.Unlock();
            }
        }

        /// <inheritdoc />
        public void Dispose() // default implementation of IDisposable 
        {
            Dispose(true);
        }

        /// <summary>
        /// Actual implemenation of IDisposable
        /// </summary>
        /// <param name="disposing">If true, dispose of managed objects. If false, only dispose of unmanaged objects</param>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            // The flag is set first, so a repeated call returns before touching the already
            // disposed event.
            _disposed = true;
            if (disposing)
            {
                _queueFinishedEvent?.Dispose();
            }
        }
    }
}
