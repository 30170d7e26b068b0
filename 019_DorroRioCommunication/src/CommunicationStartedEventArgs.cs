using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
    /// <summary>
    /// Event args that describe CommunicationStarted event.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class CommunicationStartedEventArgs : EventArgs
    {
        /// <summary>
        /// Type of communication.
        /// </summary>
        public enum CommunicationType
        {
            /// <summary>
            /// Regular RPC calls.
            /// </summary>
            RPC,
            /// <summary>
            /// Bulk RPC calls.
            /// </summary>
            BulkRPC,
            /// <summary>
            /// ECF Commands.
            /// </summary>
            ECFCommand,
        }

        /// <summary>
        /// Communication started event args constructor.
        /// </summary>
        /// <param name="communicationName">Name of the command being executed.</param>
        /// <param name="communicationType">Type of communication being started</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CommunicationStartedEventArgs(string communicationName, CommunicationType communicationType)
        {
            CommunicationName = communicationName;
            CommType = communicationType;
        }

        /// <summary>
        /// Communication started event args constructor.
        /// </summary>
        /// <param name="commandBeingExecuted">Command being executed.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CommunicationStartedEventArgs(Command commandBeingExecuted)
        {
            CommandBeingExecuted = commandBeingExecuted;
            CommunicationName = commandBeingExecuted.Name;
            CommType = CommunicationType.ECFCommand;
        }

        /// <summary>
        /// Name of the command being executed.
        /// </summary>
        public string CommunicationName { get; private set; }

        /// <summary>
        /// ECF Command being executed.
        /// </summary>
        public Command CommandBeingExecuted { get; private set; }

        /// <summary>
        /// This optional string will be added to the telemetry after the command name.
        /// Useful for adding info specific to context logic path etc...
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string InstrumentationHeader { get; set; }

        /// <summary>
        /// Type of communication being started.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CommunicationType CommType { get; private set; }
    }
}
