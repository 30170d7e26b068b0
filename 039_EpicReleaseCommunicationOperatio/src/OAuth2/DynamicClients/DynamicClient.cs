/*
 * Data contract for a dynamic OAuth2 client: its name and client id.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.DynamicClients
{
    [DataContract]
    public class DynamicClient
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ClientId { get; set; }
    }
}
