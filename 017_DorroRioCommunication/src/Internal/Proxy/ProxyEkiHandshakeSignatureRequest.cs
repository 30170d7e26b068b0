/*
 * Carries EKI data, the text that was signed, and a handshake token.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyEkiHandshakeSignatureRequest
    {
        [DataMember]
        public string EkiData { get; set; }

        [DataMember] 
        public string DataThatWasSigned { get; set; }

        /// <summary>
        /// Same name and type as the HandshakeToken in ProxyEkiHandshakeResponse.
        /// </summary>
        [DataMember]
        public string HandshakeToken { get; set; }
    }
}
