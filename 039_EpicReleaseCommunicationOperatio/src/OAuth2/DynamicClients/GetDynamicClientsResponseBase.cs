/*
 * Generic response listing dynamic clients of type TDynamicClient, plus a flag that tells whether
 * the command reached its maximum.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.DynamicClients
{
    [DataContract]
    public class GetDynamicClientsResponseBase<TDynamicClient> : IGetDynamicClientsResponse<TDynamicClient> where TDynamicClient : DynamicClient
    {
        [DataMember]
        public List<TDynamicClient> Clients { get; set; }
        [DataMember]
        public bool ReachedMax { get; set; }
    }
}
