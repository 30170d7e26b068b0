using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Keeps one queue per identifier; the units of a queue are processed one after another, in
    /// order, on a long-running task of their own, while different queues run side by side.
    /// </summary>
    public class WorkQueueProcessor<T> : IWorkQueueProcessor<T> where T : IWorkQueueProcessorWorkUnit
    {
        private class WorkQueue
        {
            public BlockingCollection<T> Units = new BlockingCollection<T>();
            public CancellationTokenSource Cancellation = new CancellationTokenSource();
            public Task Worker;
        }

        private readonly Dictionary<string, WorkQueue> _queues = new Dictionary<string, WorkQueue>();
        private readonly object _queuesLock = new object();
        private bool _disposed;

        public event Action<string, Exception> UnhandledExceptionDuringQueueProcessing;

        public void Enqueue(string queueIdentifier, T workUnit)
        {
            lock (_queuesLock)
            {
                if (_disposed)
                    throw new ObjectDisposedException(GetType().Name);

                WorkQueue queue;
                if (!_queues.TryGetValue(queueIdentifier, out queue))
                {
                    queue = new WorkQueue();
                    _queues[queueIdentifier] = queue;
                    queue.Worker = Task.Factory.StartNew(() => ProcessQueue(queueIdentifier, queue), TaskCreationOptions.LongRunning);
                }
                queue.Units.Add(workUnit);
            }
        }

        private void ProcessQueue(string queueIdentifier, WorkQueue queue)
        {
            try
            {
                foreach (T unit in queue.Units.GetConsumingEnumerable(queue.Cancellation.Token))
                {
                    try
                    {
                        unit.ProcessUnit(queue.Cancellation.Token);
                    }
                    catch (Exception e)
                    {
                        if (e is OperationCanceledException && queue.Cancellation.IsCancellationRequested)
                            break;
                        Action<string, Exception> handler = UnhandledExceptionDuringQueueProcessing;
                        if (handler != null)
                            handler(queueIdentifier, e);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // the queue was destroyed
            }
        }

        /// <summary>
        /// Cancels the queue: units not yet started are dropped and the running one sees its token cancelled.
        /// </summary>
        public void DestroyQueue(string queueIdentifier)
        {
            WorkQueue queue;
            lock (_queuesLock)
            {
                if (!_queues.TryGetValue(queueIdentifier, out queue))
                    return;
                _queues.Remove(queueIdentifier);
            }
            queue.Cancellation.Cancel();
            queue.Units.CompleteAdding();
        }

        public void Dispose(bool finishAndDestroy = false)
        {
            List<WorkQueue> queues;
            lock (_queuesLock)
            {
                _disposed = true;
                queues = new List<WorkQueue>(_queues.Values);
                _queues.Clear();
            }
            foreach (WorkQueue queue in queues)
            {
                queue.Units.CompleteAdding();
                if (!finishAndDestroy)
                    queue.Cancellation.Cancel();
            }
            if (finishAndDestroy)
            {
                foreach (WorkQueue queue in queues)
                    queue.Worker.Wait();
            }
        }
    }
}
