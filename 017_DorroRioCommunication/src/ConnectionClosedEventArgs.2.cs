using System.ComponentModel;

namespace DorroRio.Communication
{
    /// <summary>
    /// Provides data for the ConnectionClosed event.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class ConnectionClosedEventArgs : System.EventArgs
    {
        #region Construction

        /// <summary>
        /// The parameterless constructor is private so every instance carries a reason, even if
        /// that reason is null.
        /// </summary>
        private ConnectionClosedEventArgs()
        {
            // Private constructor to prevent use.
        }

        /// <summary>
        /// Creates an instance of the ConnectionClosedEventArgs class.
        /// </summary>
        /// <param name="reason">The reason the connection is being closed.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ConnectionClosedEventArgs(string reason)
        {
            // The reason is stored as given; null and empty are both accepted and passed on to
            // handlers unchanged.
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
            get;
            private set;
        }

        #endregion
    }
}
