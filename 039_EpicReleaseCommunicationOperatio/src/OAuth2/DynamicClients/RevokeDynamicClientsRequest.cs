/*
 * Data contract carrying the ids of the dynamic clients to revoke.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.DynamicClients
{
    [DataContract]
    public class RevokeDynamicClientsRequest
    {
        [DataMember]
        public List<string> ClientIds { get; set; }
    }
}
