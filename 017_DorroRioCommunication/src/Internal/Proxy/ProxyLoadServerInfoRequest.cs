/*
 * Request body for loading server info: client public key, culture, time zone, licensing and
 * encryption settings, application name, capabilities and a proxy token.
 */
using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyLoadServerInfoRequest
    {
        [DataMember]
        public string ClientPublicKey { get; set; }

        [DataMember]
        public int KeyExcType { get; set; }

        [DataMember]
        public string TimeZone { get; set; }

        [DataMember]
        public string LicMode { get; set; }

        [DataMember]
        public EpicCultureInfo Culture { get; set; }

        [DataMember]
        public string ApplicationName { get; set; }

        /// <summary>
        /// A string here, while ProxyLoadServerInfoResponse declares EncryptionMode as an enum.
        /// </summary>
        [DataMember]
        public string EncryptionMode { get; set; }
        [DataMember]
        public string ProxyToken { get; set; }
        [DataMember]
        public string Capabilities { get; set; }
    }
}
