/*
 * A third-party file's identifier and full URL path.
 */
namespace Epic.Release.Distributed.Downloads.Models
{
    public class ThirdPartyFullUrl
    {
        public int Id { get; set; }

        public string FullUrlPath { get; set; }
    }
}
