/*
 * Checks a web app's health endpoint on the local machine and turns the reported status into a
 * validation result. The constructor checks the names and builds a request configuration that
 * points at localhost. ResponseObject and RequestedUrl come from the base class and are read when
 * the response is converted and described.
 */
using Epic.Release.Validation;
using Epic.Release.Validation.Web;
using System;

namespace Epic.Reporting.Analytical.BIRestfulWebServer.Distributed
{
    class BIRestfulHealthApiValidation : JsonWebRequestValidationBase<BIRestfulHealthApiResult>
    {
        const string HealthApiUrl = @"/api/health/healthcheck";

        public override string CategoryName => "Health";

        public BIRestfulHealthApiValidation(string websiteName, string webAppName, bool useHttps)
            : base(GetConfiguration(websiteName, webAppName, useHttps))
        { }

        /// <summary>
        /// Both names must be non-blank, or an ArgumentException is thrown before any URL is built.
        /// websiteName goes into the configuration but not into the URL.
        /// </summary>
        private static IWebRequestValidationConfiguration GetConfiguration(string websiteName, string webAppName, bool useHttps)
        {
            if (string.IsNullOrWhiteSpace(websiteName))
            {
                throw new ArgumentException("'websiteName' cannot be null or whitespace", nameof(websiteName));
            }

            if (string.IsNullOrWhiteSpace(webAppName))
            {
                throw new ArgumentException("'webAppName' cannot be null or whitespace", nameof(webAppName));
            }

            var healthApiUrl = GetHealthApiUrl(@"localhost", webAppName, useHttps);
            return new WebRequestValidationConfiguration(healthApiUrl, websiteName, webAppName)
            {
                IgnoreCertificateValidationErrors = true
            };
        }

        private static Uri GetHealthApiUrl(string machineName, string webAppName, bool useHttps)
        {
            // Example: webAppName "BIRest" with useHttps true gives the https scheme, host
            // localhost, the scheme's default port and the path BIRest/api/health/healthcheck.
            var healthApiUrlBuilder = new UriBuilder(useHttps ? Uri.UriSchemeHttps : Uri.UriSchemeHttp, machineName)
            {
                Path = webAppName + HealthApiUrl
            };

            return healthApiUrlBuilder.Uri;
        }

        protected override ValidationResult ConvertResponseObjectToValidationResult()
        {
            // Only a Status exactly equal to zero counts as Valid; any other value, negative or
            // positive, becomes Error.
            var validationStatus = ResponseObject.Status == BIRestfulHealthApiResult.SuccessStatus
                ? ValidationStatus.Valid
                : ValidationStatus.Error;

            var validationDescription = GetValidationDescription(validationStatus);

            return new ValidationResult(validationStatus, validationDescription);
        }

        private string GetValidationDescription(ValidationStatus validationStatus)
        {
            var requestedUri = RequestedUrl;
            return validationStatus == ValidationStatus.Valid
                ? $@"Health status from {requestedUri}"
                : $@"Health check fail from {requestedUri}";
        }
    }
}
