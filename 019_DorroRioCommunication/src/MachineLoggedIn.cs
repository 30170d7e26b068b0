using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Response object that contains the details about the machine login status.
    /// </summary>
    [DataContract]
    public sealed class MachineLoggedIn
    {
        /// <summary>
        /// Prerequisites: Machine(s) that user initially logged into even if the LOGIN_STATE is published
        /// </summary>
        [DataMember]
        public string ClientId { get; internal set; }

        /// <summary>
        /// 0 = Not logged in, 1 = Logged in, 2 = Published, 3 = Subscribed
        /// </summary>
        [DataMember]
        public LoginState LoginState { get; internal set; }
        /// <summary>
        /// Process identifier string as sent by the server; the value is carried without parsing,
        /// so its format is whatever the server reports for the client session.
        /// </summary>
        [DataMember]
        public string ProcessId { get; internal set; }
    }
}
