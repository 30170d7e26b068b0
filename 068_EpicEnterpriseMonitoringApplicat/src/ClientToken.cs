using System;
using System.Runtime.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// The ClientToken SOAP header a client sends with each call: its id, the key computed over the
    /// call and the time it was computed at.
    /// </summary>
    [DataContract(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2019-02.Services")]
    public class ClientToken
    {
        [DataMember]
        public string ClientId { get; set; }

        [DataMember]
        public byte[] Key { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }
    }
}
