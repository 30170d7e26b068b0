/*
 * Data contract carrying the filter string for the dynamic-clients query.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.DynamicClients
{
    [DataContract]
    public class GetDynamicClientsRequest
    {
        [DataMember]
        public string Filter { get; set; }
    }
}
