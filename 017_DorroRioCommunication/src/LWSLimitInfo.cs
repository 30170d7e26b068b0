/*
 * Serializable record of one flag and four strings; every property is a DataMember, so all five
 * travel together.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    [DataContract]
    public sealed class LWSLimitInfo
    {
        /// <summary>
        /// Defaults to false until a sender sets it.
        /// </summary>
        [DataMember]
        public bool CouldNotLock { get; set; }

        [DataMember]
        public string LockedByUserName { get; set; }

        [DataMember]
        public string LockedByPID { get; set; }

        [DataMember]
        public string LockedByHostName { get; set; }

        [DataMember]
        public string LWSIdentifier { get; set; }
    }
}
