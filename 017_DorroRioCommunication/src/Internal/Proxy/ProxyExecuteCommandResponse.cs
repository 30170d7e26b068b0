/*
 * Reply to a command call: a response code, an error message and a new token.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyExecuteCommandResponse
    {
        [DataMember]
        public ResponseCode ResponseCode { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
        [DataMember]
        public string NewToken { get; set; }
    }
}
