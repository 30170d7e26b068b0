using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Threading;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// An abstract class for IExecuter, implementing Run and ConfirmRun.
    /// </summary>
    public abstract class ExecuterBase : AutomationObservableBase, IExecuter
    {
        // Allows external objects to determine whether the Run has either begin or completely finished.
        private readonly AsyncEventWaitHandle _startWaitHandle = new AsyncEventWaitHandle();
        /// <summary>
        /// Start is signalled before the run body, and done once the body has ended, whether it succeeds or throws.
        /// </summary>
        private readonly AsyncEventWaitHandle _doneWaitHandle = new AsyncEventWaitHandle();

        /// <summary>
        /// The default protected constructor.
        /// </summary>
        protected ExecuterBase()
        {
        }

        /// <summary>
        /// A description of the action this executer runs. (e.g. "installing")
        /// </summary>
        /// <remarks>The message sent to SA is "An error occurred while *" and "Completed *"</remarks>
        public abstract string ActionDescription { get; }

        /// <summary>
        /// The method that runs the agent execution for this executer, and should be overriden by subclasses.
        /// </summary>
        protected internal abstract Task RunInternalAsync();

        /// <summary>
        /// Does a run of the executer's task.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> RunAsync()
        {
            try
            {
                // Signalled before the work begins, so start waiters are released even when the
                // run later throws.
                _startWaitHandle.Set();

                await RunInternalAsync();

                // Reached only on success. A failed run sets this handle in the catch block, so
                // WaitForFinishLoggedAsync is released in both cases.
                _doneWaitHandle.Set();
                // Done is set before this log call. A waiter may resume before "Completed" is
                // emitted, and a throw here still reports failure after done was set.
                LogRunCompleted();
                return true;
            }
            catch (Exception e)
            {
                // In this base class exceptions never escape RunAsync. Callers learn of failure
                // only through the false result and the error event.
                _doneWaitHandle.Set();
                ProcessException(e);
                return false;
            }
        }

        /// <summary>
        /// Default method for handling runtime exceptions.
        /// </summary>
        /// <param name="ex">The exception thrown</param>
        protected virtual void ProcessException(Exception ex)
        {
            // With ActionDescription "installing" this reads "An error occurred while installing."
            var executerException = new ExecuterException("An error occurred while " + ActionDescription + ".", ex);
            OnDebug(executerException);
            OnError(new ErrorData(executerException));
        }

        /// <summary>
        /// Log method for sending an "Ended" message from the Run().
        /// </summary>
        protected internal virtual void LogRunCompleted()
        {
            // With ActionDescription "installing" this reads "Completed installing."
            OnVerbose("Completed " + ActionDescription + ".");
        }

        /// <summary>
        /// See <see cref="WaitForFinishLoggedAsync(TimeSpan)"/>
        /// </summary>
        /// <remarks>
        /// Uses an infinite timeout.
        /// </remarks>
        public Task WaitForFinishLoggedAsync(CancellationToken token)
        {
            // With an infinite timeout, only the token can end the wait early.
            return WaitForFinishLoggedAsync(Timeout.InfiniteTimeSpan, token);
        }

        /// <summary>
        /// See <see cref="WaitForFinishLoggedAsync(TimeSpan)"/>
        /// </summary>
        /// <remarks>
        /// Uses no cancellation token.
        /// </remarks>
        public Task WaitForFinishLoggedAsync(TimeSpan timeout)
        {
            // With CancellationToken.None, only the timeout ends the wait.
            return WaitForFinishLoggedAsync(timeout, CancellationToken.None);
        }

        /// <summary>
        /// Asynchronously waits for the Run() method on this executer to finish.
        /// </summary>
        /// <param name="timeout">
        /// The duration to wait for the executer to finish.
        /// If the executer takes longer than this timeout, a TimeoutException will be thrown.
        /// </param>
        /// <param name="token">
        /// A token that can be used to cancel the wait while still running the executer.
        /// </param>
        public virtual async Task WaitForFinishLoggedAsync(TimeSpan timeout, CancellationToken token)
        {
            // A false result means the timeout elapsed. It is turned into a TimeoutException
            // rather than returned.
            bool didComplete = await _doneWaitHandle.WaitAsync(timeout, token);
            if (!didComplete)
            {
                var message = "Timeout occurred while waiting to finish " + ActionDescription + ".";
                throw new TimeoutException(message);
            }
        }

        /// <summary>
        /// See <see cref="WaitForStartLoggedAsync(TimeSpan)"/>
        /// </summary>
        /// <remarks>
        /// Uses an infinite timeout.
        /// </remarks>
        public Task WaitForStartLoggedAsync(CancellationToken token)
        {
            return WaitForStartLoggedAsync(Timeout.InfiniteTimeSpan, token);
        }

        /// <summary>
        /// See <see cref="WaitForStartLoggedAsync(TimeSpan)"/>
        /// </summary>
        /// <remarks>
        /// Uses no cancellation token.
        /// </remarks>
        public Task WaitForStartLoggedAsync(TimeSpan timeout)
        {
            return WaitForStartLoggedAsync(timeout, CancellationToken.None);
        }

        /// <summary>
        /// Asynchronously waits for the Run() method on this executer to begin.
        /// </summary>
        /// <param name="timeout">
        /// The duration to wait for the executer to begin.
        /// If the executer takes longer than this timeout, a TimeoutException will be thrown.
        /// </param>
        /// <param name="token">
        /// A token that can be used to cancel the wait while still running the executer.
        /// </param>
        public virtual async Task WaitForStartLoggedAsync(TimeSpan timeout, CancellationToken token)
        {
            // Same timeout rule as the finish wait, applied to the start handle.
            bool didComplete = await _startWaitHandle.WaitAsync(timeout, token);
            if (!didComplete)
            {
                var message = "Timeout occurred while waiting to start " + ActionDescription + ".";
                throw new TimeoutException(message);
            }
        }
    }
}
