using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// An abstract class that describes the properties and methods of an object that executes an action
    /// until it finishes, and then repeats.
    /// </summary>
    public abstract class RepeatableExecuterBase : ExecuterBase, IRepeatableExecuter
    {
        // This locks access to the _status object
        readonly object _statusLock = new object();

        /// <summary>
        /// Guarded by _statusLock. Stop reads and changes it under the same lock, so the check and
        /// the change happen as one step.
        /// </summary>
        private ExecuterStatus _status;

        /// <summary>
        /// The default protected constructor.
        /// </summary>
        protected RepeatableExecuterBase()
        {
        }

        /// <summary>
        /// Returns a status object representing thee current status of this RepeatedExecuter.
        /// </summary>
        public virtual ExecuterStatus Status
        {
            get
            {
                lock (_statusLock)
                {
                    return _status;
                }
            }

            protected set
            {
                lock (_statusLock)
                {
                    _status = value;
                }
            }
        }

        /// <summary>
        /// Calls the RunRepeatedAsync with the given repeat interval and a cancellation token.
        /// </summary>
        public async Task RunRepeatedAsync(TimeSpan repeatInterval, CancellationToken token)
        {
            await RunRepeatedAsync(repeatInterval, token, false);
        }

        /// <summary>
        /// An async method that executes continously until its Status property is not running.
        /// </summary>
        public async Task RunRepeatedAsync(TimeSpan repeatInterval, CancellationToken token, bool startDelayed)
        {
            // A Stop called before this point has no effect, because Stop only acts while the
            // status is Running.
            Status = ExecuterStatus.Running;

            if (startDelayed)
            {
                // Canceling during this initial delay ends the delay early. The loop then sees the
                // token and stops before any run.
                await DelayAsync(repeatInterval, token);
            }

            // Stop moves Running to Stopping, which ends the loop once the current pass completes.
            while (Status == ExecuterStatus.Running)
            {
                // Quit if we have to.
                if (token.IsCancellationRequested)
                {
                    Stop();
                    break;
                }

                // Each pass waits for both the run and the interval, so passes start at least
                // repeatInterval apart, or later when a run outlasts it. A failed run returns
                // false and does not end the loop.
                await Task.WhenAll(RunAsync(), DelayAsync(repeatInterval, token));
            }

            // Reached whether the loop ended through Stop or through cancellation.
            Status = ExecuterStatus.Stopped;
        }

        /// <summary>
        /// Sets the Status property to Stopping.
        /// </summary>
        public void Stop()
        {
            lock (_statusLock)
            {
                if (_status == ExecuterStatus.Running)
                {
                    _status = ExecuterStatus.Stopping;
                }
            }
        }

        private async Task DelayAsync(TimeSpan delaySpan, CancellationToken token)
        {
            try
            {
                // Cancellation ends the wait early and returns normally, so callers see a
                // completed task rather than a canceled one.
                await Task.Delay(delaySpan, token);
            }
            catch (TaskCanceledException)
            {
                // A delay of -1 waits forever, but throws if we cancel the token. Don't allow this to bubble up.
            }
        }
    }
}
