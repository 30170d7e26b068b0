/*
 * Data contract mapping client ids to a boolean status from the revoke command.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.DynamicClients
{
    [DataContract]
    public class RevokeDynamicClientsResponse
    {
        [DataMember]
        public Dictionary<string, bool> Status { get; set; }
    }
}
