/*
 * Built by Services.EnqueuePatient from the remote result; that mapping never sets
 * DidRefreshH2GLink, so it stays false.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{

    
    public class EnqueuePatientResponse
    {
        public string CSN { get; set; }

        public bool IsECheckInAvailable { get; set; }

        public Error Error { get; set; }

        public bool DidRefreshH2GLink { get; set; }

        public string DxoId { get; set; }

        public string GuestProxyWprId { get; set; }
    }
}
