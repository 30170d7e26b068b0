using System;

namespace DorroRio.Communication.Internal
{
    /// <summary>
    /// This is used to maintain a reference to a connection (so that it remains alive)
    /// while the underlying <see cref="NetworkStream"/> is being used exclusively.
    /// </summary>
    internal class ConnectionAndCommands
    {
        internal ConnectionAndCommands(Connection connection)
        {
            // The connection is held weakly, so this object does not keep it from collection.
            // CommandHistory is held strongly and stays available after the connection is
            // collected.
            this.ConnectionReference = new WeakReference(connection);
            this.CommandHistory = connection.CommandHistory;
        }

        internal WeakReference ConnectionReference { get; private set; }

        internal CommandHistory CommandHistory { get; private set; }
    }
}
