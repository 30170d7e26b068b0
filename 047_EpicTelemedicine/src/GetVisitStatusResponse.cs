/*
 * Exists and IsActive stay false whenever Services.GetVisitStatus reports an Error.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{

    public class GetVisitStatusResponse
    {
        public bool Exists { get; set; }

        public bool IsActive { get; set; }

        public Error Error { get; set; }
    }
}
