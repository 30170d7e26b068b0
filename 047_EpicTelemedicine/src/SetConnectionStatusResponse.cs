/*
 * Status starts as CallStatus.Fail and turns Success only after the session call and any needed
 * hangup succeed.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{
    public class SetConnectionStatusResponse
    {
        public CallStatus Status { get; set; }

        public Error Error { get; set; }
    }
}
