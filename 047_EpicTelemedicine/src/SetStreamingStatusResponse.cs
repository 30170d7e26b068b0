/*
 * Services.SetStreamingStatus sets only Status and Error, so StreamingStatus stays 0.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{

    public class SetStreamingStatusResponse
    {
        public CallStatus Status { get; set; }

        public int StreamingStatus { get; set; }

        public Error Error { get; set; }
    }
}
