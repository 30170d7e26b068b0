namespace DorroRio.Communication
{
    using System;

    /// <summary>
    /// Event args for the ConnectionLockWaitStarted event.
    /// </summary>
    public sealed class ConnectionLockWaitStartedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lockAcquireTimeout">The lock acquire timeout.</param>
        public ConnectionLockWaitStartedEventArgs(int lockAcquireTimeout)
        {
            // Stored exactly as given, with no range check, so its units and meaning are whatever
            // the raiser passes.
            this.LockAcquireTimeout = lockAcquireTimeout;
        }

        /// <summary>
        /// The lock acquire timeout for the command we are waiting on.
        /// </summary>
        public int LockAcquireTimeout { get; private set; }
    }
}
