using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// Event argument for the <see cref="DorroRio.Communication.Connection.ExecuteAsyncCompleted" /> event.
    /// </summary>
    public class AsyncExecuteCompletedEventArgs : EventArgs
    {
        #region Private Members

        private object _result;
        private Exception _exception;
        private bool _connectionLockAcquired;

        #endregion Private Members


        /// <summary>
        /// The private constructor means instances are created only through the internal
        /// constructor.
        /// </summary>
        private AsyncExecuteCompletedEventArgs()
        {
            //Intentionally empty - do not expose no-arg constructor.
        }

        /// <summary>
        /// Create a new instance of <see cref="AsyncExecuteCompletedEventArgs" />.
        /// </summary>
        /// <param name="result">Database result returned from asynchronous execute.</param>
        /// <param name="exception">Exception that occurred during asynchronous execute, if any.</param>
        /// <param name="lockAcquired">The connection lock was acquired for the duration of this execute.</param>        
        internal AsyncExecuteCompletedEventArgs(object result, Exception exception, bool lockAcquired)
        {
            _result = result;
            _exception = exception;
            _connectionLockAcquired = lockAcquired;
        }


        /// <summary>
        /// Determines whether an exception was captured from asynchronous execute.
        /// </summary>
        /// <returns>True if an exception was captured from the asynchronous call, otherwise false.</returns>
        public bool ExceptionOccurred
        {
            // The check looks only at whether an exception is present; Result may still hold a
            // value.
            get { return (_exception != null); }
        }


        /// <summary>
        /// Exception that occurred during asynchronous Execute (or which might occur if communication with database server encounters
        /// an error).
        /// </summary>
        /// <value>The exception that occurred during asynchronous execute, or null if no exceptions were encountered.</value>
        public Exception Exception
        {
            get
            {
                return _exception;
            }
        }


        /// <summary>
        /// Object result from asynchronous execute.
        /// </summary>
        /// <value>The object result from Execute, or null if the result is void.</value>
        public object Result
        {
            get
            {
                return _result;
            }
        }


        /// <summary>
        /// Determines if the asynchronous Execute has the AsyncSafe right to use the connection.
        /// </summary>
        /// <returns>True, if the lock has been acquired and can be used by the Execute, otherwise false.</returns>
        /// <remarks>False will only be returned if the <see cref="Connection.ExecuteAsync" /> method is
        /// called directly from the Connection object. This can only happen if the supplied command
        /// doesn't have the AsyncSafe right attribute.</remarks>
        public bool ConnectionLockAcquired
        {
            // False means the execute ran without holding the connection lock.
            get { return _connectionLockAcquired; }
        }
    }
}
