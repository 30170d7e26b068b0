/*
 * Data-contract response that bundles the action jobs to run with a force-update result, an
 * agent-update flag and image information; every member is a plain settable property serialized as
 * it stands.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.RunContext.Settings;

namespace Epic.Release.Distributed.ActionJobs
{
    [DataContract]
    public class GetActionsResponse
    {
        /// <summary>
        /// Left null unless a caller assigns it, since the class creates no default list.
        /// </summary>
        [DataMember]
        public IEnumerable<DistributedActionJob> ActionJobs { get; set; }

        [DataMember]
        public ForceUpdateResult ForceUpdateResult { get; set; }

        [DataMember]
        public bool IsAgentUpdate { get; set; }

        [DataMember]
        public ImageInfo ImageInfo { get; set; }
    }
}
