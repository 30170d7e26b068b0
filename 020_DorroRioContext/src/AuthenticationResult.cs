/*
 * A serializable data contract holding an authenticated user's ID, a list of context strings, the
 * login device used and a proof-of-authentication token.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace DorroRio.Context
{
    [DataContract]
    [Serializable]
    public sealed class AuthenticationResult
    {
        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public List<string> Context { get; set; }

        [DataMember]
        public string LoginDeviceUsed { get; set; }

        [DataMember]
        public string ProofOfAuthenticationToken { get; set; }
    }
}
