using Epic.Release.Diagnostics;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// Delegate that is run when all processor queues are finished running
    /// </summary>
    public delegate void DoOnAllFinishedDelegate();

    /// <summary>
    /// Interface that defines a collection of <see cref="IProcessorQueue"/> instances.
    /// </summary>
    public interface IProcessorQueueCollection : IAutomationObservable, IDisposable
    {

        /// <summary>
        /// Gets an instance of the queue indexed.
        /// </summary>
        /// <param name="typeName">
        /// The type name of the queue to retrieve. 
        /// </param>
        /// <returns>An instance of the field at the index specified.</returns>
        IProcessorQueue GetQueue(string typeName);

        /// <summary>
        /// Asynchronously runs all the queues.
        /// </summary>
        /// <param name="token">
        /// The token to monitor for cancellation requests.
        /// </param>
        Task RunAllAsync(CancellationToken token);
    
        /// <summary>
        /// Runs func when all processor queues have finished running. The delegate takes no
        /// arguments and returns nothing, so func must record its own outcome.
        /// </summary>
        Task DoOnAllFinishedAsync(DoOnAllFinishedDelegate func, CancellationToken token);
    }
}
