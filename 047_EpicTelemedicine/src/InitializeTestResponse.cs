/*
 * Result of Services.InitializeTest, shaped like InitializeResponse plus the Device the session
 * returned. CopyInitializeResponse takes eight fields from a Connect result: everything here
 * except Error and Device. The caller therefore sets Device itself, and Error keeps whatever value
 * it had before the copy.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{
    public class InitializeTestResponse
    {
        public bool CanJoinVideoVisit { get; set; }

        public CannotJoinVideoVisitReason CannotJoinReason { get; set; }

        public string VideoVisitKey { get; set; }

        public int Status { get; set; }

        public int StreamingStatus { get; set; }

        public Vendor Vendor { get; set; }

        public TelemedicineProvider Provider { get; set; }

        public Error Error { get; set; }

        public Device Device { get; set; }

        public string TelemedUserID { get; set; }

        public void CopyInitializeResponse(InitializeResponse response)
        {
            this.CanJoinVideoVisit = response.CanJoinVideoVisit;
            this.CannotJoinReason = response.CannotJoinReason;
            this.Provider = response.Provider;
            this.Status = response.Status;
            this.StreamingStatus = response.StreamingStatus;
            this.Vendor = response.Vendor;
            this.VideoVisitKey = response.VideoVisitKey;
            this.TelemedUserID = response.TelemedUserID;
        }
    }
}
