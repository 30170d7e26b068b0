/*
 * Checks the H2G network endpoint of a MyChart web application on localhost as a JSON web request.
 * Both names are checked before the URL is built. The scheme follows useHttps, HTTP fallback is
 * always allowed, and the caller decides whether only the status is checked.
 */
using System;
using Epic.Release.Validation.Web;

namespace Epic.PatientAccess.Distributed
{
    public class MyChartH2GConnectivityValidation : JsonWebRequestValidation
    {
        private const string H2GNetworkUrl = "/community/shared/validateH2Gnetwork";
        private const string H2GNetworkCategoryName = "H2GNetworkValidation";

        public MyChartH2GConnectivityValidation(string websiteName, string webAppName, bool useHttps, bool statusOnly)
            : base(GetConfiguration(websiteName, webAppName, useHttps, statusOnly))
        {
        }

        public override string CategoryName
        {
            get { return H2GNetworkCategoryName; }
        }

        private static IWebRequestValidationConfiguration GetConfiguration(string websiteName, string webAppName,
            bool useHttps, bool statusOnly)
        {
            // These checks run inside the base constructor call, before the instance exists, so a
            // blank name throws ArgumentException before any configuration is created.
            if (string.IsNullOrWhiteSpace(websiteName))
                throw new ArgumentException("'websiteName' cannot be null or whitespace", nameof(websiteName));

            if (string.IsNullOrWhiteSpace(webAppName))
                throw new ArgumentException("'webAppName' cannot be null or whitespace", nameof(webAppName));

            var webRequestUrl = GetH2GApiUrl("localhost", webAppName, useHttps);

            // The web app name itself is used as the validation item name, with no helper
            // formatting, unlike the health page checks.
            return new WebRequestValidationConfiguration(webRequestUrl, websiteName, webAppName)
            {
                FallbackToHttp = true,
                IgnoreCertificateValidationErrors = true,
                StatusOnly = statusOnly
            };
        }

        private static Uri GetH2GApiUrl(string machineName, string webAppName, bool useHttps)
        {
            var h2gUriBuilder = new UriBuilder(useHttps ? Uri.UriSchemeHttps : Uri.UriSchemeHttp, machineName)
            {
                Path = webAppName + H2GNetworkUrl
            };

            return h2gUriBuilder.Uri;
        }
    }
}
