using Epic.Release.Diagnostics;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// An executer is a generic type that can run an agent functionality <see cref="RunAsync"/>.
    /// </summary>
    public interface IExecuter : IAutomationObservable
    {
        /// <summary>
        /// Gets the description of the Executer action to run.
        /// </summary>
        string ActionDescription { get; }

        /// <summary>
        /// Runs the executer. Returns true, on success, otherwise returns false.
        /// </summary>
        Task<bool> RunAsync();

        /// <summary>
        /// Waits until the executer is done performing it's action or the specified timeout is reached.
        /// </summary>
        Task WaitForFinishLoggedAsync(TimeSpan timeout);

        /// <summary>
        /// Waits until the executer is done performing it's action or the cancellation token is cancelled.
        /// </summary>
        /// <param name="token"></param>
        Task WaitForFinishLoggedAsync(CancellationToken token);

        /// <summary>
        /// Waits for the executer to finish <see cref="RunAsync"/>
        /// </summary>
        /// <param name="timeout"></param>
        /// <param name="token"></param>
        Task WaitForFinishLoggedAsync(TimeSpan timeout, CancellationToken token);

        /// <summary>
        /// Waits for the executer to start performing its action.
        /// </summary>
        Task WaitForStartLoggedAsync(CancellationToken token);

        /// <summary>
        /// Waits for the executer to start performing its action.
        /// </summary>
        Task WaitForStartLoggedAsync(TimeSpan timeout);

        /// <summary>
        /// Waits for the executer to start performing its action.
        /// </summary>
        Task WaitForStartLoggedAsync(TimeSpan timeout, CancellationToken token);
    }
}
