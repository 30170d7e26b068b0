/*
 * Carries only the Error from the remote call; nothing else is returned.
 */
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine
{

    public class SetNotificationChoiceResponse
    {
        public Error Error { get; set; }
    }
}
