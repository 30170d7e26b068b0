/*
 * A serialisable body that holds the GUID key actions to send; the constructor stores the
 * reference it is given, null included.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed.WebRequests.CollectorAuthentication
{
    [DataContract]
    public class CollectorAuthenticationData
    {
        public CollectorAuthenticationData(IEnumerable<GuidKeyAction> guidKeyActions)
        {
            GuidKeyActions = guidKeyActions;
        }

        [DataMember]
        public IEnumerable<GuidKeyAction> GuidKeyActions { get; set; }
    }
}
