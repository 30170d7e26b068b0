using System;
using System.Runtime.Remoting;

namespace DorroRio.Communication.Internal
{
    /// <summary>
    /// Pairs a connection's command history with a weak reference to that connection. Holding this
    /// object keeps the history alive but does not stop the connection from being collected.
    /// </summary>
    class ConnectionAndCommands
    {
        /// <summary>
        /// This is a weakreference to the <see cref="Connection"/> from which we obtained the <see cref="CommandHistory"/>.
        /// </summary>
        internal WeakReference ConnectionReference { get; private set; }
        /// <summary>
        /// This is the <see cref="CommandHistory"/>.
        /// </summary>
        internal CommandHistory CommandHistory { get; private set; }

        /// <summary>
        /// This constructor is used to package the <see cref="CommandHistory"/> with a weakreference to the connection.
        /// </summary>
        /// <param name="connection">This contains the <see cref="CommandHistory"/>, along with other items about the <see cref="Connection"/>.</param>
        internal ConnectionAndCommands(Connection connection)
        {
            this.ConnectionReference = new WeakReference(connection);
            // The history is copied into a strong reference, so it stays readable after
            // ConnectionReference.Target becomes null. The connection must be non-null here, or
            // this line throws.
            this.CommandHistory = connection.CommandHistory;
        }
    }
}
