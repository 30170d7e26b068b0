// The server objects of the "ValidateClientIDs" and
// "AuditAPIUsage" service commands.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    [DataContract]
    public class ValidateClientIDsRequest : ECFObject
    {
        [DataMember]
        public List<string> ClientIDs { get; set; }
    }

    [DataContract]
    public class ValidateClientIDsResponse : ECFObject
    {
        /// <summary>The IDs of the request that the server accepts; the others are invalid.</summary>
        [DataMember]
        public List<string> ValidClientIDs { get; set; }
    }

    [DataContract]
    public class AuditAPIUsageRequest : ECFObject
    {
        [DataMember]
        public List<string> ClientIDs { get; set; }
    }
}
