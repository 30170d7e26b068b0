/*
 * Adds an application pool user name and a SecureString password to the web application identity
 * and site name kept by the base class.
 */
namespace Epic.Release.Deployment.Package
{
    using System.Security;

    public class WebApplicationConfigurationInfo : WebApplicationInfoBase, IWebApplicationConfigurationInfo
    {
        public WebApplicationConfigurationInfo(string webApplicationId, string webSiteName)
            : base(webApplicationId, webSiteName)
        {
        }

        public string ApplicationPoolUsername { get; set; }

        public SecureString ApplicationPoolUserPassword { get; set; }
    }
}
