using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace DorroRio.Communication
{
    /// <summary>
    /// Describes the machine that the user is logged in from in the case they're already logged in from another machine.
    /// </summary>
    [DataContract]
    public sealed class MachineLoggedIn
    {
        /// <summary>
        /// Provided by the client to identify themselves to the server, generally the name of the machine.
        /// </summary>
        [DataMember]
        public string ClientId { get; internal set; }

        /// <summary>
        /// A state bitmask which provides information on where it is in the authentication process.
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
        public LoginState LoginState { get; internal set; }

        /// <summary>
        /// The system's process Id, this would be the process id of the application that last logged in and not incremented by context requests.
        /// </summary>
        [DataMember]
        public string ProcessId { get; internal set; }
    }
}
