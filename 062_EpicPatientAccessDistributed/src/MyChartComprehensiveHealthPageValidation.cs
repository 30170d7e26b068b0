/*
 * Checks a MyChart web application's JSON health page on the local machine. The constructor passes
 * the base class a configuration that is built once from a request URI and a validation item name.
 * The request always starts over HTTPS to localhost, whether it may fall back to HTTP depends on
 * sslRequired, and StatusOnly is false, unlike in the ASP health page check.
 */
using System;
using Epic.Release.Validation.Web;

namespace Epic.PatientAccess.Distributed
{
    public class MyChartComprehensiveHealthPageValidation : JsonWebRequestValidation
    {
        public MyChartComprehensiveHealthPageValidation(string webApplicationName, string websiteName, bool sslRequired)
            : base(BuildWebRequestConfiguration(webApplicationName, websiteName, sslRequired))
        {
        }

        public override string CategoryName
        {
            get { return "Health"; }
        }

        private const string HealthUriPath = "/HealthCheck/jsonresult";
        private const string Hostname = "localhost";

        private static readonly string Protocol = Uri.UriSchemeHttps;

        private static IWebRequestValidationConfiguration BuildWebRequestConfiguration(string webApplicationName,
            string websiteName, bool sslRequired)
        {
            return new WebRequestValidationConfiguration(BuildRequestUri(webApplicationName), websiteName,
                WebValidationHelper.GetValidationItemName(websiteName, webApplicationName))
            {
                FallbackToHttp = !sslRequired,
                IgnoreCertificateValidationErrors = true,
                StatusOnly = false
            };
        }

        private static Uri BuildRequestUri(string webApplicationName)
        {
            // For a web application name of MyChart the path becomes
            // MyChart/HealthCheck/jsonresult, and the query is set to empty.
            return new UriBuilder(Protocol, Hostname) { Path = webApplicationName + HealthUriPath, Query = ""}.Uri;
        }
    }
}
