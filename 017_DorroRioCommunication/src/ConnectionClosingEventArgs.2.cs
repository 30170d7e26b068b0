using System.ComponentModel;
using System.Runtime.ConstrainedExecution;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// Provides data for the ConnectionClosing event.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class ConnectionClosingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Backing field for Reason; it is written only through the private setter during
        /// construction.
        /// </summary>
        string _reason;

        #region Construction

        /// <summary>
        /// Kept private so that no instance can be built without going through the constructor that
        /// sets the reason.
        /// </summary>
        private ConnectionClosingEventArgs()
        {
            // Private constructor to prevent use.
        }

        /// <summary>
        /// Creates an instance of the ConnectionClosingEventArgs class.
        /// </summary>
        /// <param name="reason">The reason the connection is being closed.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ConnectionClosingEventArgs(string reason)
        {
            // This goes through the private setter, so the reason can be set only here and cannot
            // change once handlers see it.
            Reason = reason;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the reason the connection is being closed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Reason
        {
            get
            {
                return _reason;
            }
            private set
            {
                _reason = value;
            }
        }

        #endregion
    }
}
