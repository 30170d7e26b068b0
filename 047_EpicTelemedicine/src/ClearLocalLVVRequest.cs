
/*
 * Carries a CSN and xorgID that Services.ClearLocalLVV forwards unchanged.
 */
namespace Epic.Telemedicine
{
    public class ClearLocalLVVRequest
    {
        public string CSN { get; set; }
        public string xorgID { get; set; }
    }
}
