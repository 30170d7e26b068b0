using System.ComponentModel;

namespace DorroRio.Communication
{
    /// <summary>
    /// Provides data for the ConnectionOpened event.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class ConnectionOpenedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Creates an instance of the ConnectionOpenedEventArgs class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ConnectionOpenedEventArgs()
        {
        }
    }
}
