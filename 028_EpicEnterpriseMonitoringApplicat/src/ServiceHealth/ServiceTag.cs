/*
 * Wraps a single tag id; two tags are equal exactly when their TagID values match, and the hash
 * uses that id alone.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class ServiceTag : IServiceTag
    {
        public Int32 TagID { get; set; }

        public override Boolean Equals(Object obj)
        {
            ServiceTag other = obj as ServiceTag;
            return other != null && TagID == other.TagID;
        }

        public override Int32 GetHashCode()
        {
            return HashCode.Create(TagID);
        }

        public ServiceTag(Int32 tagID)
        {
            TagID = tagID;
        }
    }
}
