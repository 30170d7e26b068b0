
/*
 * The four values that Services.SetNotificationChoice copies unchanged onto the outgoing
 * notification choice request.
 */
namespace Epic.Telemedicine
{

    public class SetNotificationChoiceRequest
    {
        public string EmailAddress { get; set; }

        public string PhoneNumber { get; set; }

        public bool SendEmail { get; set; }

        public bool SendSMS { get; set; }
    }
}
