/*
 * Test session result: telemed user ID and display name, join eligibility with a reason code, and
 * the device; Error is set by the request on failure and has no DataMember attribute.
 */
using System.Runtime.Serialization;

using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class InitializeTestSessionResponse
    {
        [DataMember]
        public string TelemedUserID { get; set; }
        [DataMember]
        public string TelemedDisplayName { get; set; }
        [DataMember]
        public bool CanJoinVideoVisit { get; set; }
        [DataMember]
        public int CannotJoinReason { get; set; }
        [DataMember]
        public Device Device { get; set; }        

        public Model.Error Error { get; set; }
    }
}
