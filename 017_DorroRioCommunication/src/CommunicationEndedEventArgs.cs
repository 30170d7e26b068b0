// Counterpart of CommunicationStartedEventArgs that Connection raises when a communication ends (made from the
// command, or from the name and kind of an RPC).
using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class CommunicationEndedEventArgs : EventArgs
    {
        public CommunicationEndedEventArgs(string communicationName, CommunicationStartedEventArgs.CommunicationType communicationType)
        {
            CommunicationName = communicationName;
            CommType = communicationType;
        }

        public CommunicationEndedEventArgs(Command commandBeingExecuted)
        {
            CommandBeingExecuted = commandBeingExecuted;
            CommunicationName = commandBeingExecuted.Name;
            CommType = CommunicationStartedEventArgs.CommunicationType.ECFCommand;
        }

        public string CommunicationName { get; private set; }

        public Command CommandBeingExecuted { get; private set; }

        public CommunicationStartedEventArgs.CommunicationType CommType { get; private set; }
    }

    /// <summary>Raised by a command when the connection it runs on is about to change.</summary>
    internal delegate void ConnectionChangingEventHandler(object sender, ConnectionChangingEventArgs e);
}
