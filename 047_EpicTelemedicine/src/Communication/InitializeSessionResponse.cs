/*
 * Session setup result: the user's telemed ID and display name, whether and why not they can join,
 * the visit key, streaming status, device, provider and visit options.
 */
using System.Runtime.Serialization;

using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class InitializeSessionResponse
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
        public string VideoVisitKey { get; set; }
        [DataMember]
        public int StreamingStatus { get; set; }
        [DataMember]
        public Device Device { get; set; }
        [DataMember]
        public TelemedicineProvider Provider { get; set; }
        [DataMember]
        public bool IsOnDemand { get; set; }
        [DataMember]
        public bool CanCancelVisit { get; set; }
        [DataMember]
        public bool CanRequestCancel { get; set; }
        [DataMember]
        public int MaxNumberOfParticipants { get; set; }

        /// <summary>
        /// Without DataMember it is left out of the data contract; the request's catch block fills
        /// it on failure.
        /// </summary>
        public Model.Error Error { get; set; }
    }
}
