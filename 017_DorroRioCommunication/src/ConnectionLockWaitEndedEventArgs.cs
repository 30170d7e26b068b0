namespace DorroRio.Communication
{
    using System;

    /// <summary>
    /// Event args for the ConnectionLockWaitEnded event.
    /// </summary>
    public sealed class ConnectionLockWaitEndedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lockAcquired">Whether or not the lock was acquired before the timeout specified.</param>
        public ConnectionLockWaitEndedEventArgs(bool lockAcquired)
        {
            // True means the lock was acquired before the timeout. False means the wait ended
            // without it.
            this.LockAcquired = lockAcquired;
        }

        /// <summary>
        /// The result indicating whether or not the lock was acquired before the specified timeout.
        /// </summary>
        public bool LockAcquired { get; private set; }
    }
}
