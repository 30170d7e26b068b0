/*
 * Request that opens an EKI handshake, carrying one guid string.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyEkiHandshakeRequest
    {
        [DataMember]
        public string EkiGuid { get; set; }
    }
}
