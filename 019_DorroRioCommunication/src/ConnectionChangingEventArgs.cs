namespace DorroRio.Communication
{
    using System;

    /// <summary>
    /// Encapsulates <see cref="DorroRio.Communication.Connection.ConnectionChanging"/> event arguments.
    /// </summary>
    /// <remarks>
    /// All notifications have the form OnXXXXX were XXXX is the name of the event which occured.
    /// Internal notification methods all have the form InternalOnXXXXX were XXXX is the name of the event which
    /// occured.
    /// </remarks>
    internal class ConnectionChangingEventArgs : EventArgs
    {
        #region Private members
        /// <summary>
        /// The connection being replaced; it may differ from NewConnection.
        /// </summary>
        private DorroRio.Communication.Connection _oldConnection;

        private DorroRio.Communication.Connection _newConnection;

        private bool _disallow;
        #endregion Private members

        #region Constructors
        internal ConnectionChangingEventArgs(DorroRio.Communication.Connection oldConnection, DorroRio.Communication.Connection newConnection)
        {
            _oldConnection = oldConnection;
            _newConnection = newConnection;
        }
        #endregion
        #region Public properties
        public DorroRio.Communication.Connection OldConnection
        {
            get { return _oldConnection; }
        }

        public DorroRio.Communication.Connection NewConnection
        {
            get { return _newConnection; }
        }

        /// <summary>
        /// A handler sets this to stop the connection change; it is false by default.
        /// </summary>
        public bool Disallow
        {
            get { return _disallow; }
            set { _disallow = value; }
        }
        #endregion
    }
}
