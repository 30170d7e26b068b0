/*
 * Result of the signature step: an integer result and a proxy token.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyEkiHandshakeSignatureResponse
    {
        [DataMember]
        public int Result { get; set; }

        [DataMember]
        public string ProxyToken { get; set; }
    }
}
