using System;
using System.Threading;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// Tracks one run of the agent: its executers share the token, and the first of Cancel, Restart or Finish
    /// sets the status and cancels the token so that the repeated executers end.
    /// </summary>
    public class ExecuterContext : IExecuterContext, IDisposable
    {
        private readonly object _lock = new object();
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private ExecutionStatus _status = ExecutionStatus.Running;

        public ExecutionStatus Status
        {
            get
            {
                lock (_lock)
                {
                    return _status;
                }
            }
        }

        public CancellationToken CancellationToken => _cancellationTokenSource.Token;

        public void Cancel() => End(ExecutionStatus.Cancelled);

        public void Restart() => End(ExecutionStatus.Restarted);

        public void Finish() => End(ExecutionStatus.Completed);

        private void End(ExecutionStatus status)
        {
            lock (_lock)
            {
                if (_status != ExecutionStatus.Running)
                {
                    return;
                }

                _status = status;
            }

            _cancellationTokenSource.Cancel();
        }

        public void Dispose()
        {
            _cancellationTokenSource.Dispose();
        }
    }
}
