using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Threading;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// Thread-safe queue implementation that automatically handles awaiting its inner tasks.
    /// </summary>
    public class ParallelProcessorQueue : AutomationObservableBase, IProcessorQueue
    {
        /// <summary>
        /// Creates a new
        /// <see cref="ParallelProcessorQueue"/> with
        /// an inner
        /// <see cref="Queue{DistributedActionJob}"/>
        /// and a default
        /// <seealso cref="ClientContext"/>.
        /// </summary>
        public ParallelProcessorQueue()
            : this(ClientContextFactory.GetClientContext(), new Queue<DistributedActionJob>(),
                  new ThreadPriorityTaskScheduler(ThreadPriority.BelowNormal))
        {
        }

        /// <summary>
        /// Not thread safe! Ensure that all access is synchronized using the <see cref="_queueSemaphore"/>.
        /// </summary>
        private readonly List<Task> _runningItems = new List<Task>();
        
        private readonly IClientContext _context;
        private readonly IQueue<DistributedActionJob> _queue;
        /// <summary>
        /// Starts open, so the first LockAsync succeeds at once and it then works as a mutex:
        /// WaitAsync takes it and Set releases it.
        /// </summary>
        private readonly AsyncResetEventWaitHandle _queueSemaphore = AsyncResetEventWaitHandle.CreateAvailable();
        private readonly object _runAsyncRunningLock = new object();
        /// <summary>
        /// Starts closed, so the run loop blocks until the first non-empty AddAsync signals that
        /// there is work.
        /// </summary>
        private readonly AsyncResetEventWaitHandle _stuffToDoWaitHandle = AsyncResetEventWaitHandle.CreateWaiting();

        private bool _isRunAsyncRunning;
        private readonly TaskScheduler _scheduler;
        private bool _disposedValue;

        /// <summary>
        /// Creates a new
        /// <see cref="ParallelProcessorQueue"/> with
        /// the given inner
        /// <see cref="IQueue{DistributedActionJob}"/>
        /// and
        /// <seealso cref="ClientContext"/>.
        /// </summary>
        /// <param name="context">
        /// The action manager instance used to dictate distributed behavior.
        /// </param>
        /// <param name="innerQueue">
        /// The queue to use internally to support this class's functionality.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Throws an exception if <paramref name="context"/> <b>or</b> <paramref name="innerQueue"/>
        /// is <c>null</c>.
        /// </exception>
        internal ParallelProcessorQueue(IClientContext context, IQueue<DistributedActionJob> innerQueue,
            TaskScheduler scheduler)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _queue = innerQueue ?? throw new ArgumentNullException(nameof(innerQueue));
            _scheduler = scheduler ?? throw new ArgumentNullException(nameof(scheduler));
        }

        /// <inheritdoc />
        public event EventHandler<EventArgs> FinishLogged;

        /// <inheritdoc />
        public Task AddAsync(JobGrouping jobGroup, CancellationToken token)
        {
            ThrowIfDisposed();

            IReadOnlyList<DistributedActionJob> jobs = jobGroup.Jobs;
            if (jobs.Count == 0)
            {
                // An empty group completes at once, without taking the lock or waking the run
                // loop.
                return Task.FromResult<object>(null);
            }

            void SecuredFunction()
            {
                foreach (DistributedActionJob job in jobs)
                {
                    _queue.Push(job);
                }

                // Wakes the run loop if it is parked waiting for work.
                _stuffToDoWaitHandle.Set();
            }
            return RunLockedAsync(SecuredFunction, token);
        }

        /// <inheritdoc />
        public async Task RunAsync(CancellationToken token)
        {
            ThrowIfDisposed();

            // Only one run loop may own the queue at a time.
            lock (_runAsyncRunningLock)
            {
                if (_isRunAsyncRunning)
                {
                    OnError(new ErrorData(new Exception($"Cannot run {nameof(RunAsync)} multiple times concurrently")));
                    // Returns before the try, so the loop already running keeps its flag, and this
                    // call announces no finish.
                    return;
                }
                _isRunAsyncRunning = true;
            }
            
            try
            {
                await RunLoopAsync(token);
            }
            catch (Exception ex)
            {
                // Cancellation ends the run quietly without reporting an error, but the finally
                // still announces the finish.
                if (ex is OperationCanceledException)
                {
                    return;
                }
                
                var queueException = new ProcessorQueueException("Error occurred while processing parallel queue.", ex);
                
                OnDebug(queueException);
                OnError(new ErrorData(queueException));
            }
            finally
            {
                lock (_runAsyncRunningLock)
                {
                    _isRunAsyncRunning = false;
                }
                AnnounceFinished();
            }
        }

        private async Task RunLoopAsync(CancellationToken token)
        {
            await Task.Yield();// move off receiving method thread

            // This must be done *off* the _queueSemaphore to work correctly.
            // Otherwise, we're creating a deadlock condition.
            await _stuffToDoWaitHandle.WaitAsync(token);
            
            while (!token.IsCancellationRequested)
            {
                // Count reads _runningItems, so it is read under the lock.
                int count = await RunLockedAsync(() => Count, token);
                if (count == 0)
                {
                    AnnounceFinished();

                    // This must be done *off* the _queueSemaphore to work correctly.
                    // Otherwise, we're creating a deadlock condition.
                    await _stuffToDoWaitHandle.WaitAsync(token);
                }

                await RunLoopIterationAsync(token);
            }
        }

        private async Task RunLoopIterationAsync(CancellationToken token)
        {
            // Start processing every queued job whose dependencies have completed; requeue the rest.
            void AddToProcessQueueIfDependenciesCompleted()
            {
                int jobCount = _queue.Count;
                // The bound is taken before any requeue, so each job is checked at most once per
                // pass. Jobs pushed back are not popped again until the next iteration.
                for (int i = 0; i < jobCount; ++i)
                {
                    DistributedActionJob job = _queue.Pop();

                    if (!_context.ActionJobModule.AllDependenciesCompleted(job))
                    {
                        _queue.Push(job);
                    }
                    else
                    {
                        // ProcessItemAsync catches every exception itself, so the tasks in
                        // _runningItems never fault and WhenAny never rethrows a job failure.
                        Task task = ProcessItemAsync(job, token);
                        _runningItems.Add(task);
                    }
                }
            }

            await RunLockedAsync(AddToProcessQueueIfDependenciesCompleted, token);

            // clean inner tasks here
            if (_runningItems.Count > 0)
            {
                // Waits until at least one running job ends before the next pass. A finished job
                // may satisfy dependencies of requeued jobs.
                Task resultTask = await Task.WhenAny((IEnumerable<Task>)_runningItems);
                if (resultTask != null)
                {
                    // Return all incomplete tasks to the running items collection for the next iteration.
                    void AddRunningTasksBackToQueue()
                    {
                        var incompleteTasks = new List<Task>();
                        // Keeps only the unfinished tasks, so the list does not grow with
                        // completed ones.
                        foreach (Task runningTask in _runningItems)
                        {
                            if (!runningTask.IsCompleted)
                            {
                                incompleteTasks.Add(runningTask);
                            }
                        }
                        _runningItems.Clear();
                        _runningItems.AddRange(incompleteTasks);
                    }
                    await RunLockedAsync(AddRunningTasksBackToQueue, token);
                }
            }
        }

        /// <inheritdoc />
        public int Count => _queue.Count + _runningItems.Count;

        private async Task ProcessItemAsync(DistributedActionJob item,
            CancellationToken token)
        {
            try
            {
                // StartNew with an async lambda returns Task<Task<bool>>. The first await yields
                // the inner task, and the second waits for the job itself. Only the start of the
                // job is queued on _scheduler. With the default constructor that scheduler runs at
                // below-normal thread priority.
                bool success = await await Task.Factory.StartNew(
                    async () => await _context.ActionJobModule.ProcessJobAsync(item, token).ConfigureAwait(false
                        ), token, TaskCreationOptions.None, _scheduler);

                // NOTE: this doesn't mean that the job succeeded; only that the job has finished processing
            }
            catch (Exception ex)
            {
                OnDebug(ex);
                OnError(new ErrorData(ex));
            }
        }
        private void AnnounceFinished()
        {
            FinishLogged?.Invoke(this, null);
        }

        private Task RunLockedAsync(Action securedFunc, CancellationToken token)
        {
            return RunLockedAsync(() =>
            {
                securedFunc();
                // Returns a dummy value so the void overload can reuse the generic locked runner.
                return null as object;
            }, token);
        }

        private async Task<T> RunLockedAsync<T>(Func<T> securedFunc, CancellationToken token)
        {
            await LockAsync(token);
            try
            {
                return securedFunc();
            }
            finally
            {
                // Runs even if securedFunc throws, so the lock is always released.
                Unlock();
            }
        }
        
        /// <inheritdoc cref="IProcessorQueue.LockAsync" />
        public Task LockAsync(CancellationToken token)
        {
            ThrowIfDisposed();

            return _queueSemaphore.WaitAsync(token);
        }

        /// <inheritdoc cref="IProcessorQueue.Unlock()" />
        public void Unlock()
        {
            ThrowIfDisposed();

            _queueSemaphore.Set();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc cref="IDisposable.Dispose"/>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing.
            if (_disposedValue)
            {
                return;
            }

            if (disposing)
            {
                _queueSemaphore.Dispose();
                _stuffToDoWaitHandle.Dispose();
            }

            // After this, AddAsync, RunAsync, LockAsync and Unlock throw ObjectDisposedException.
            _disposedValue = true;
        }
        
        private void ThrowIfDisposed()
        {
            if (_disposedValue)
            {
                throw new ObjectDisposedException(nameof(ParallelProcessorQueue));
            }
        }
    }
}
