/*
 * Filled by Services.GetNotificationOptions, which copies the contact details and the show/check
 * flags only when Error is null. That method never sets IsPushNotificationEnabled, so it reads
 * false.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{

   
    public class GetNotificationOptionsResponse
    {
        public bool CheckEmailOption { get; set; }

        public bool CheckSMSOption { get; set; }

        public string EmailAddress { get; set; }

        public Error Error { get; set; }

        public string PhoneNumber { get; set; }

        public bool ShowEmailOption { get; set; }

        public bool ShowSMSOption { get; set; }

        public bool IsPushNotificationEnabled { get; set; }
    }
}
