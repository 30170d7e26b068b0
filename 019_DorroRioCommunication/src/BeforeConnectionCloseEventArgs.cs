using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
    /// <summary>
    /// Event argument passed before a connection is closed.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class BeforeConnectionCloseEventArgs : EventArgs
    {
        /// <summary>
        /// Determines if the connection in question should be closed or not.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Disallow { get; set; }
    }
}
