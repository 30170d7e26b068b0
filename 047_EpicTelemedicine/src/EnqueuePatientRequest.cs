
/*
 * Input to Services.EnqueuePatient, which copies each of these properties one-to-one onto the
 * outgoing enqueue request. Comments is the only exception, because it is reshaped first.
 */
namespace Epic.Telemedicine
{
    public class EnqueuePatientRequest
    {
        public string RfvId { get; set; }

        /// <summary>
        /// Newline-separated text that EnqueuePatient splits on '\n' into a list of lines, so it
        /// must not be null.
        /// </summary>
        public string Comments { get; set; }

        public string OriginatingDXO { get; set; }

        public string Location { get; set; }

        public string SubLocation { get; set; }

        public string EmailAddress { get; set; }

        public string PhoneNumber { get; set; }

        public bool SendEmail { get; set; }

        public bool SendSMS { get; set; }

        public bool ShouldSaveNotifications { get; set; }

        public bool IsGuest { get; set; }

        public bool IsFromPrelogin { get; set; }

        public bool IsFromSelfSignup { get; set; }

        public bool LogAsFromPrelogin { get; set; }

        public bool CompletedInsuranceVerificationStep { get; set; }

        public bool CompletedDemographicVerificationStep { get; set; }
    }
}
