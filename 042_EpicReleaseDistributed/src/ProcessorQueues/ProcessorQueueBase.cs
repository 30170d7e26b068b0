using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Diagnostics;
using Epic.Release.Threading;

namespace Epic.Release.Distributed.ProcessorQueues
{
    ///<summary>
    ///    A 'serial' operation queue - where instances are processed sequentially (no parallelization).
    ///</summary>
    ///<typeparam name="T">
    ///    The type of operations to process.
    ///</typeparam>
    public abstract class ProcessorQueueBase<T> : AutomationObservableBase, IProcessorQueue
    {
        public event EventHandler<EventArgs> FinishLogged;

        /// <summary>
        ///     Transform the provided <see cref="JobGrouping" /> tasks into the specific type specified by <see cref="T" />.
        ///     Add the transformed object to <see cref="_queue" />.
        /// </summary>
        /// <param name="jobGroup">
        ///     The input tasks to transform from.
        /// </param>
        protected abstract void AddInternal(JobGrouping jobGroup);

        ///<summary>
        ///A description of the sub-class implementation used in debug logging.
        ///</summary>
        public abstract string ActionDescription { get; }

        /// <summary>
        ///     The backing store of <see cref="T" /> instances to execute.
        /// </summary>
        protected readonly IQueue<T> _queue;

        private bool _itemProcessing;
        private bool _asyncRunning;

        /// <summary>
        ///     Used to synchronize access to the <see cref="_queue" />.
        /// </summary>
        private readonly SemaphoreSlim _queueSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Semaphore for checking if new items are added to the queue.
        /// </summary>
        private readonly SemaphoreSlim _itemAddedSemaphore = new SemaphoreSlim(0, int.MaxValue);

        /// <summary>
        /// Lock for access to the '_itemProcessing' flag
        /// </summary>
        private readonly object _itemProcessingLock = new object();

        /// <summary>
        /// Lock for access to the '_asyncRunning' flag
        /// </summary>
        private readonly object _asyncRunningLock = new object();

        /// <summary>
        /// Constructs a ProcessorQueueBase object with the given queue
        /// </summary>
        /// <param name="queue">Queue that this object will use</param>
        /// <exception cref="ArgumentNullException">Thrown if the queue parameter is null</exception>
        protected ProcessorQueueBase(IQueue<T> queue)
        {
            _queue = queue ?? throw new ArgumentNullException(nameof(queue));
        }

        /// <inheritdoc />
        public int Count
        {
            get
            {
                lock (_itemProcessingLock)
                {
                    // Includes the popped item still being processed, so a busy queue never reads
                    // 0. DoOnAllFinishedAsync depends on this.
                    return _queue.Count + (_itemProcessing ? 1 : 0);
                }
            }
        }

        /// <inheritdoc />
        public async Task AddAsync(JobGrouping items, CancellationToken token)
        {
            await LockAsync(token);
            try
            {
                // The wake-up semaphore is released once per item actually stored, measured by the
                // change in size, so rejected items cause no extra wake-up.
                int preAddSize = _queue.Count;
                AddInternal(items);
                int postAddSize = _queue.Count;
                if (postAddSize > preAddSize)
                {
                    _itemAddedSemaphore.Release(postAddSize - preAddSize);
                }
            }
            finally
            {
                Unlock();
            }
        }

        /// <inheritdoc />
        public async Task RunAsync(CancellationToken token)
        {
            // Only one RunAsync loop may run per queue. A second concurrent call reports an error
            // and returns before touching the queue or the running flag.
            lock (_asyncRunningLock)
            {
                if (_asyncRunning)
                {
                    OnError(new ErrorData(new Exception("Cannot run RunAsync multiple times concurrently")));
                    return;
                }
                _asyncRunning = true;
            }

            try
            {
                // Get lock before checking queue.
                if (!await TryLockQuietlyAsync(token))
                {
                    return;
                }
                // The queue lock is held at the top of every iteration. Each path either releases
                // it before waiting or leaves the method without holding it.
                while (!token.IsCancellationRequested)
                {
                    try
                    {
                        // Queue is empty, but process may be running.
                        if (_queue.Count == 0)
                        {
                            RecordFinished();
                        }
                    }
                    finally
                    {
                        // The lock must be released before waiting, or AddAsync could never add items
                        // and wake this loop.
                        Unlock();
                    }

                    // Wait until something is added to the queue.
                    try
                    {
                        await _itemAddedSemaphore.WaitAsync(token).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return;
                        }
                    }

                    // Get outer queue lock.
                    if (!await TryLockQuietlyAsync(token))
                    {
                        return;
                    }

                    // Rechecked under the lock because the wake-up count and the queue size are
                    // updated at different moments.
                    if (!token.IsCancellationRequested && _queue.Count > 0)
                    {
                        T item;
                        // Popping and setting the flag under the same lock as Count keeps Count
                        // from briefly reading zero between the two steps.
                        lock (_itemProcessingLock)
                        {
                            item = _queue.Pop();
                            _itemProcessing = true;
                        }

                        try
                        {
                            // The queue lock is released while the item runs so producers can keep
                            // adding and the collection can read counts.
                            Unlock();

                            await ProcessItemAsync(item, token).ConfigureAwait(false);
                        }
                        finally
                        {
                            lock (_itemProcessingLock)
                            {
                                _itemProcessing = false;
                            }
                        }

                        // Try to reacquire queue lock.
                        if (!await TryLockQuietlyAsync(token))
                        {
                            return;
                        }
                    }
                }
                // Reached only on cancellation, while the lock is still held.
                Unlock();
            }
            catch (Exception e)
            {
                var processorQueueException = new ProcessorQueueException("Error occurred while " + ActionDescription + ".", e);
                OnDebug(processorQueueException);
                OnError(new ErrorData(processorQueueException));
            }
            finally
            {
                lock (_asyncRunningLock)
                {
                    _asyncRunning = false;
                }
                // Signals once more on exit so a waiter can recheck the queues.
                RecordFinished();
            }
        }

        private async Task<bool> TryLockQuietlyAsync(CancellationToken token)
        {
            try
            {
                await LockAsync(token);
            }
            catch (OperationCanceledException)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        public Task LockAsync(CancellationToken token)
        {
            return _queueSemaphore.WaitAsync(token);
        }

        /// <inheritdoc />
        public void Unlock()
        {
            _queueSemaphore.Release();
        }

        /// <summary>
        /// Errors from one item are reported and swallowed so the loop continues with the next
        /// item.
        /// </summary>
        private async Task ProcessItemAsync(T item, CancellationToken token)
        {
            try
            {
                await ProcessItemInternalAsync(item, token).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnDebug(e);
                OnError(new ErrorData(e));
            }
        }

        /// <summary>
        /// Subclass-specific processing of item
        /// </summary>
        /// <param name="item">Item to process</param>
        /// <param name="token">Cancellation token</param>
        /// <returns>Awaitable task</returns>
        protected abstract Task ProcessItemInternalAsync(T item, CancellationToken token);

        private void RecordFinished()
        {
            FinishLogged?.Invoke(this, null);
        }
    }
}
