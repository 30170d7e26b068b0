/*
 * Data-contract login message carrying the credentials, flags and job context a client sends.
 * Every property is marked DataMember, so each one below is serialized.
 */
using System;
using System.ComponentModel;
using System.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataContract]
    internal sealed class LoginRequest
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public LoginRequest()
        {
        }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String UserId { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String Password { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Override { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Validation { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String WindowsID { get; set; }

        /// <summary>
        /// JobContext is a complex member, so SecurityJobContext must also be serializable by the
        /// same data-contract serializer.
        /// </summary>
        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public SecurityJobContext JobContext { get; set; }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool PooledInteractiveAuthentication { get; set; }
    }
}
