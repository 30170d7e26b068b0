
/*
 * Names the visit by CSN for Services.GetVisitStatus.
 */
namespace Epic.Telemedicine
{

    public class GetVisitStatusRequest
    {
        public string CSN { get; set; }
    }
}
