using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DorroRio.Communication
{
    /// <summary>
    /// <see cref="EventArgs"/> class for all communication started events.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class CommunicationStartedEventArgs : EventArgs
    {
        /// <summary>
        /// The type of communication that started
        /// </summary>
        public enum CommunicationType
        {
            /// <summary>The communication is an RPC.</summary>
            RPC,
            /// <summary>The communication is a bulk RPC.</summary>
            BulkRPC,
            /// <summary>The communication is a Command.</summary>
            ECFCommand
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationStartedEventArgs"/> class.
        /// </summary>
        /// <param name="communicationName">Name of the communication.</param>
        /// <param name="communicationType">Type of the communication.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CommunicationStartedEventArgs(string communicationName, CommunicationType communicationType)
        {
            CommunicationName = communicationName;
            CommType = communicationType;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationStartedEventArgs"/> class.
        /// </summary>
        /// <param name="commandBeingExecuted">The command being executed.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CommunicationStartedEventArgs(Command commandBeingExecuted)
        {
            CommandBeingExecuted = commandBeingExecuted;
            CommunicationName = commandBeingExecuted.Name;
            CommType = CommunicationType.ECFCommand;
        }
        

        /// <summary>
        /// Gets the name of the channels of communication, eg. instrumentation, logging, etc.
        /// </summary>
        public string CommunicationName { get; private set; }

        /// <summary>
        /// Gets the command being executed. If this is null then the communication is not a command.
        /// </summary>
        public Command CommandBeingExecuted { get; private set; }

        /// <summary>
        /// Gets or sets the instrumentation header. Headers have to fit in a single packet.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Used for instrumentation; Users need setter")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string InstrumentationHeader { get; set; }

        /// <summary>
        /// Gets the type of the communication for this event.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CommunicationType CommType { get; private set; }
    }
}
