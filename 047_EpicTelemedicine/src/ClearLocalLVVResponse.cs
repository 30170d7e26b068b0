/*
 * Result of Services.ClearLocalLVV; Success stays false whenever Error is set.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{

    public class ClearLocalLVVResponse
    {
        public bool Success { get; set; }
        public Error Error { get; set; }
    }
}
