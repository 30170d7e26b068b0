/*
 * Request body for a proxy server-status check, holding only a token.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyCheckServerStatusRequest
    {
        [DataMember]
        public string ProxyToken { get; set; }
    }
}
