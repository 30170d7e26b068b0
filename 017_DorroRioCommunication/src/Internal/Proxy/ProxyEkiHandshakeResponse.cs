/*
 * Handshake reply: the data to sign plus a handshake token, both strings.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyEkiHandshakeResponse
    {
        [DataMember]
        public string DataToSign { get; set; }

        [DataMember]
        public string HandshakeToken { get; set; }
    }
}
