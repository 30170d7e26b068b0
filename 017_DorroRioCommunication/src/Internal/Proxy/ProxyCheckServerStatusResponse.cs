/*
 * Response body of a proxy status check: a single status string.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyCheckServerStatusResponse
    {
        [DataMember]
        public string Status { get; set; }
    }
}
