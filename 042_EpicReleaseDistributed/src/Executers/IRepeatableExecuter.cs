using Epic.Release.Diagnostics;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// A repeatable Executer is an executer that can run an agent functionality <see cref="RunRepeatedAsync(TimeSpan, CancellationToken)"/> on a repeating basis.
    /// </summary>
    public interface IRepeatableExecuter : IExecuter, IAutomationObservable
    {
        /// <summary>
        /// Gets the status of the executer.
        /// </summary>
        ExecuterStatus Status { get; }

        /// <summary>
        /// Runs this executer repeatedly at the time interval while the cancellation token has not requested cancellation.
        /// </summary>
        Task RunRepeatedAsync(TimeSpan repeatInterval, CancellationToken token);

        /// <summary>
        /// Runs this executer repeatedly at the time interval while the cancellation token has not requested cancellation.
        /// </summary>
        Task RunRepeatedAsync(TimeSpan repeatInterval, CancellationToken token, bool startDelayed);

        /// <summary>
        /// Stops running the <see cref="RunRepeatedAsync(TimeSpan, CancellationToken)"/>
        /// </summary>
        void Stop();
    }
}
