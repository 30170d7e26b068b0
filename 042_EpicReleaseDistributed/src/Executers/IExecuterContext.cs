using System.Threading;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// Executer context used to control execution.
    /// </summary>
    public interface IExecuterContext
    {
        /// <summary>
        /// Gets the status of the execution context.
        /// </summary>
        ExecutionStatus Status { get; }

        /// <summary>
        /// Gets the cancellation token.
        /// </summary>
        CancellationToken CancellationToken { get; }

        /// <summary>
        /// Cancels the execution context.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Restarts the execution context.
        /// </summary>
        void Restart();

        /// <summary>
        /// Finishes the execution context.
        /// </summary>
        void Finish();
    }
}
