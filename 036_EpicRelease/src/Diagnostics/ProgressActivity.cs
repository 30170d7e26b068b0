using System;
using System.Threading;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// One progress activity of an observable. Each SendProgressRecord raises a progress message;
    /// disposing it raises the completed record.
    /// </summary>
    public class ProgressActivity : IDisposable
    {
        private static int _lastActivityId;

        private readonly Action<ProgressActivity> _send;
        private bool _disposed;

        public ProgressActivity(string activity, string statusDescription, int parentActivityId, Action<ProgressActivity> send)
        {
            ActivityId        = Interlocked.Increment(ref _lastActivityId);
            Activity          = activity;
            StatusDescription = statusDescription;
            ParentActivityId  = parentActivityId;
            _send             = send ?? throw new ArgumentNullException(nameof(send));

            _send(this);
        }

        /// <summary>
        /// The same record seen from an observable that relays it under one of its own activities.
        /// </summary>
        internal ProgressActivity(ProgressActivity source, int parentActivityId)
        {
            ActivityId        = source.ActivityId;
            Activity          = source.Activity;
            StatusDescription = source.StatusDescription;
            IsCompleted       = source.IsCompleted;
            ParentActivityId  = parentActivityId;
            _send             = x => { };
            _disposed         = true;
        }

        public int ActivityId { get; }

        /// <summary>
        /// -1 when the activity has no parent.
        /// </summary>
        public int ParentActivityId { get; }

        public string Activity { get; }

        public string StatusDescription { get; private set; }

        public bool IsCompleted { get; private set; }

        public void SendProgressRecord(string statusDescription)
        {
            StatusDescription = statusDescription;
            _send(this);
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed   = true;
                IsCompleted = true;
                _send(this);
            }
        }
    }
}
