using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// Describes the contract for a queue which
    /// asynchronously processes items of a specific type.
    /// </summary>
    public interface IProcessorQueue : IAutomationObservable
    {
        /// <summary>
        /// Gets the count of the queue.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Raised when the queue has logged that it finished.
        /// </summary>
        event EventHandler<EventArgs> FinishLogged;

        /// <summary>
        /// Adds the item to the queue asynchronously.
        /// </summary>
        /// <param name="item">The <see cref="ActionJob"/> to add to the queue.</param>
        /// <param name="token">The token to monitor for cancellation requests.</param>
        /// <returns>An awaitable object.</returns>
        Task AddAsync(JobGrouping item, CancellationToken token);

        /// <summary>
        /// Run the queue asynchronously.
        /// </summary>
        /// <remarks>
        /// Before the queue begins to process items, it verifies that
        /// the queue is not locked. If the queue is locked,
        /// processing will not begin until it has been unlocked.
        /// </remarks>
        /// <param name="token">The token to monitor for cancellation requests.</param>
        /// <returns>
        /// Returns a task from <see cref="AwaitableQueue{T}.ProcessAsync"/>
        /// that is used to asynchronously process this <see cref="IProcessorQueue"/> collection.
        /// </returns>
        Task RunAsync(CancellationToken token);

        /// <summary>
        /// Asynchronously lock the queue from executing.
        /// </summary>
        /// <param name="token">The token to monitor for cancellation requests.</param>
        Task LockAsync(CancellationToken token);

        /// <summary>
        /// Unlock the queue to process elements.
        /// </summary>
        /// <remarks>
        /// <see cref="ActionJob"/>s already being processed
        /// will continue despite the queue being locked.
        /// </remarks>
        void Unlock();
    }
}
