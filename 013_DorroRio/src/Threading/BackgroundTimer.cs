namespace DorroRio.Threading
{
    using System;
    using System.Threading;

    /// <summary>
    /// Runs a callback on a pool thread every interval, one run at a time, until disposed.
    /// Exceptions that escape the callback are raised through <see cref="OnError"/>.
    /// </summary>
    public sealed class BackgroundTimer : IDisposable
    {
        private readonly Action<CancellationToken> _callback;
        private readonly TimeSpan _interval;
        private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();
        private readonly object _lock = new object();
        private Timer _timer;
        private bool _disposed;

        public BackgroundTimer(Action<CancellationToken> callback, TimeSpan interval)
        {
            _callback = callback ?? throw new ArgumentNullException(nameof(callback));
            _interval = interval;
        }

        /// <summary>
        /// Raised with the exception a run of the callback threw.
        /// </summary>
        public event EventHandler<BackgroundTimerErrorEventArgs> OnError;

        /// <summary>
        /// Starts the timer: the first run comes one interval from now.
        /// </summary>
        public void Start()
        {
            lock (_lock)
            {
                if (_disposed || _timer != null)
                {
                    return;
                }

                _timer = new Timer(Tick, null, _interval, Timeout.InfiniteTimeSpan);
            }
        }

        private void Tick(object state)
        {
            try
            {
                _callback(_cancellation.Token);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new BackgroundTimerErrorEventArgs(e));
            }

            lock (_lock)
            {
                // The next run is armed after this one ends, so runs never overlap.
                if (!_disposed)
                {
                    _timer.Change(_interval, Timeout.InfiniteTimeSpan);
                }
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
                _cancellation.Cancel();
                _timer?.Dispose();
            }
        }
    }

    /// <summary>
    /// The exception a run of a <see cref="BackgroundTimer"/> callback threw.
    /// </summary>
    public sealed class BackgroundTimerErrorEventArgs : EventArgs
    {
        public BackgroundTimerErrorEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }
}
