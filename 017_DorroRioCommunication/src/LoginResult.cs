/*
 * Holds the outcome of a login as a data contract: a LoginStatus, the user code and name, a token
 * with its Expiration number, error text, password-change flags and URL, the previous login
 * history, the machines logged in and the security templates. Most setters are internal, so other
 * assemblies read these values while the data contract serializer still fills them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    /// <summary>
    /// Only members marked DataMember go through the data contract.
    /// </summary>
    [DataContract]
    public sealed class LoginResult
    {
        [DataMember]
        public LoginStatus Result { get; set; }

        [DataMember]
        public string UserCode { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public int Expiration { get; internal set; }

        [DataMember]
        public string Token { get; internal set; }

        [DataMember]
        public string Errors { get; set; }

        [DataMember]
        public string PPGSuccess { get; internal set; }

        [DataMember]
        public bool MaxActiveSessionsReached { get; internal set; }

        [DataMember]
        public LoginHistory SincePreviousHistory { get; internal set; }

        /// <summary>
        /// No constructor creates this list, so it stays null unless something assigns it.
        /// </summary>
        [DataMember]
        public List<MachineLoggedIn> MachinesLoggedIn { get; internal set; }

        [DataMember]
        public bool CanChangePW { get; internal set; }

        [DataMember]
        public SecurityTemplatesResult SecurityTemplatesResult { get; internal set; }

        [DataMember]
        public string FunctionalType { get; internal set; }
        
        [DataMember]
        public bool ReqExtChange { get; internal set; }

        [DataMember]
        public string PwChangeURL { get; internal set; }
    }
}
