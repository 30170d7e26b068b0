/*
 * Checks a MyChart web application's classic ASP health page on localhost. The request goes to
 * default.asp with HealthCheck=1 over HTTPS, sslRequired decides whether it may fall back to HTTP,
 * and only the response status is requested. After the base class fetches the page,
 * ValidateWebResponse looks at where the response finally came from to tell a real health page
 * from an error redirect.
 */
using System;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace Epic.PatientAccess.Distributed
{
    public class MyChartHealthPageValidation : WebRequestValidation
    {
        public MyChartHealthPageValidation(string webApplicationName, string websiteName, bool sslRequired)
            : base(BuildWebRequestConfiguration(webApplicationName, websiteName, sslRequired))
        {
        }

        public override string CategoryName
        {
            get { return "Health"; }
        }

        protected override ValidationResult ValidateWebResponse()
        {
            // A final response path that ends in Err.asp (a case-sensitive match) is treated as a
            // redirect to the error page, and the status message context decides whether that is
            // reported as an error or a warning.
            if (Response.ResponseUri.AbsolutePath.EndsWith("Err.asp"))
            {
                return
                    StatusMessageContext.GetErrorOrWarningResult(string.Format(
                        "Redirected to error page when checking health page at {0}", RequestedUrl));
            }
            return new ValidationResult(ValidationStatus.Valid,
                string.Format("Successful health page at {0}", RequestedUrl));
        }

        private static readonly string Protocol = Uri.UriSchemeHttps;
        private const string HealthUriPath = "/default.asp";
        private const string Hostname = "localhost";
        private const string HealthUriQuery = "HealthCheck=1";

        private static IWebRequestValidationConfiguration BuildWebRequestConfiguration(string webApplicationName,
            string websiteName, bool sslRequired)
        {
            return new WebRequestValidationConfiguration(BuildRequestUri(webApplicationName), websiteName,
                WebValidationHelper.GetValidationItemName(websiteName, webApplicationName))
            {
                FallbackToHttp = !sslRequired,
                IgnoreCertificateValidationErrors = true,
                StatusOnly = true
            };
        }

        private static Uri BuildRequestUri(string webApplicationName)
        {
            // For a web application name of MyChart this gives the path MyChart/default.asp and
            // the query HealthCheck=1.
            return new UriBuilder(Protocol, Hostname) {Path = webApplicationName + HealthUriPath, Query = HealthUriQuery}
                .Uri;
        }
    }
}
