/*
 * Describes one client listed as logged in: its client id, its process id as text and its
 * LoginState, each settable only internally.
 */
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    [DataContract]
    public sealed class MachineLoggedIn
    {
        [DataMember]
        public string ClientId { get; internal set; }

        [DataMember]
        public LoginState LoginState { get; internal set; }

        [DataMember]
        public string ProcessId { get; internal set; }
    }
}
