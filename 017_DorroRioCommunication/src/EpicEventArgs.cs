/*
 * Event-argument types raised around connections. Most expose read-only data fixed at
 * construction, and several can be built only inside this assembly through internal constructors.
 * Two carry a Disallow flag that handlers may set. EnvironmentPausedEventArgs has a not-paused
 * form and a paused form, and the pause-status contract in this namespace can be built from it.
 */
using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class BeforeConnectionCloseEventArgs : EventArgs
    {
        /// <summary>
        /// Settable by any handler and defaults to false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Disallow { get; set; }
    }

    public class MemberConnectionEventArgs : EventArgs
    {
        private Connection _connection;
        private EventArgs _args;

        /// <summary>
        /// Hides the parameterless constructor, so together with the internal constructor only code
        /// in this assembly can create instances.
        /// </summary>
        private MemberConnectionEventArgs() { }

        internal MemberConnectionEventArgs(Connection connection, EventArgs memberEventArgs)
        {
            _connection = connection;
            _args = memberEventArgs;
        }

        /// <summary>
        /// Exposes the wrapped connection alongside the member's original arguments, which are
        /// passed through unchanged.
        /// </summary>
        public Connection MemberConnection { get { return _connection; } }

        public EventArgs MemberEventArgs { get { return _args; } }
    }

    public class AsyncExecuteCompletedEventArgs : EventArgs
    {
        private object _result;
        private Exception _exception;
        private bool _connectionLockAcquired;

        private AsyncExecuteCompletedEventArgs() { }

        /// <summary>
        /// Stores the outcome of an asynchronous execution as given; nothing here checks that
        /// result and exception are mutually exclusive.
        /// </summary>
        internal AsyncExecuteCompletedEventArgs(object result, Exception exception, bool lockAcquired)
        {
            _result = result;
            _exception = exception;
            _connectionLockAcquired = lockAcquired;
        }

        /// <summary>
        /// Derived from the stored exception rather than kept as a separate flag, so it cannot
        /// disagree with Exception.
        /// </summary>
        public bool ExceptionOccurred { get { return _exception != null; } }

        public Exception Exception { get { return _exception; } }

        public object Result { get { return _result; } }

        public bool ConnectionLockAcquired { get { return _connectionLockAcquired; } }
    }

    internal class ConnectionChangingEventArgs : EventArgs
    {
        private Connection _oldConnection;

        private Connection _newConnection;

        /// <summary>
        /// Starts false; a handler may set it through the public setter while the old and new
        /// connections stay read-only.
        /// </summary>
        private bool _disallow;

        internal ConnectionChangingEventArgs(Connection oldConnection, Connection newConnection)
        {
            _oldConnection = oldConnection;
            _newConnection = newConnection;
        }

        public Connection OldConnection { get { return _oldConnection; } }

        public Connection NewConnection { get { return _newConnection; } }

        public bool Disallow
        {
            get
            {
                return _disallow;
            }
            set
            {
                _disallow = value;
            }
        }
    }

    public class EnvironmentPausedEventArgs : EventArgs
    {
        /// <summary>
        /// Not-paused form: zero steps and a null Message, which EnvironmentPauseStatus turns into
        /// an empty title and body.
        /// </summary>
        public EnvironmentPausedEventArgs()
        {
            EnvironmentPaused = false;
            Message = null;
            StepsDone = 0;
            StepsTotal = 0;
        }

        /// <summary>
        /// Paused form: EnvironmentPaused is always true here, and the message array is kept by
        /// reference.
        /// </summary>
        public EnvironmentPausedEventArgs(string[] message, int stepsDone, int stepsTotal)
        {
            EnvironmentPaused = true;
            Message = message;
            StepsDone = stepsDone;
            StepsTotal = stepsTotal;
        }

        public bool EnvironmentPaused { get; private set; }

        public string[] Message { get; private set; }

        public int StepsDone { get; private set; }

        public int StepsTotal { get; private set; }

        /// <summary>
        /// The only member with a public setter, which lets a handler pass a value back through the
        /// arguments.
        /// </summary>
        public object ReturnValue { get; set; }
    }

    public class UnreleasedConnectionTerminatedEventArgs : EventArgs
    {
        /// <summary>
        /// Keeps the list reference as passed, so later changes to that list are visible through
        /// the property.
        /// </summary>
        public UnreleasedConnectionTerminatedEventArgs(System.Collections.Generic.List<CommandHistory> commandHistories)
        {
            UnreleasedCommandHistories = commandHistories;
        }

        public System.Collections.Generic.List<CommandHistory> UnreleasedCommandHistories { get; private set; }
    }
}
