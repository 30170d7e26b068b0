/*
 * Has the same data contract shape as CollectorAuthenticationData but holds
 * GuidKeyActionWithPublicKey entries; the given sequence is stored as passed, null included.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed.WebRequests.CollectorAuthentication
{
    [DataContract]
    public class CollectorAuthenticationDataWithPublicKey
    {
        public CollectorAuthenticationDataWithPublicKey(IEnumerable<GuidKeyActionWithPublicKey> guidKeyActions)
        {
            GuidKeyActions = guidKeyActions;
        }

        [DataMember]
        public IEnumerable<GuidKeyActionWithPublicKey> GuidKeyActions { get; set; }
    }
}
