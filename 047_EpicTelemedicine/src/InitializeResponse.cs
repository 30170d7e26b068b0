/*
 * Result of Services.Initialize, either created there or returned whole by the video Connect call.
 * Status becomes CallStatus.Success only on a success path; otherwise it stays as initialized or
 * as Connect returned it.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{


    public class InitializeResponse
    {
        public bool CanJoinVideoVisit { get; set; }

        public CannotJoinVideoVisitReason CannotJoinReason { get; set; }

        public string VideoVisitKey { get; set; }

        public int Status { get; set; }

        public int StreamingStatus { get; set; }

        public Vendor Vendor { get; set; }

        public TelemedicineProvider Provider { get; set; }

        public string TelemedUserID { get; set; }

        public bool IsOnDemand { get; set; }

        public bool CanCancelVisit { get; set; }

        public bool CanRequestCancel { get; set; }

        public int MaxNumberOfParticipants { get; set; }

        public Error Error { get; set; }
    }
}
