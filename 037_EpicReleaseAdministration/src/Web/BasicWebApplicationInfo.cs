/*
 * Immutable pair of an application identifier and its website name, set once in the constructor
 * and read-only afterwards.
 */
namespace Epic.Release.Administration.Web
{
    public class BasicWebApplicationInfo
    {
        public BasicWebApplicationInfo(string webApplicationId, string websiteName)
        {
            WebApplicationId = webApplicationId;
            WebsiteName = websiteName;
        }

        public string WebApplicationId { get; private set; }

        public string WebsiteName { get; private set; }
    }
}
