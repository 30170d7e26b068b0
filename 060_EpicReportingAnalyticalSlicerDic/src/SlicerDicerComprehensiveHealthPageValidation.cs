/*
 * Checks a web app's comprehensive health endpoint on the local machine. The constructor builds a
 * request configuration from the website and app names. The base class fetches the JSON reply into
 * the result class, and ConvertResponseObjectToValidationResult turns its Status into a validation
 * status and message. The check is valid only when Status equals the success constant exactly.
 */
using System;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace Epic.Reporting.Analytical.SlicerDicer.Distributed
{
    internal class SlicerDicerComprehensiveHealthPageValidation : JsonWebRequestValidationBase<SlicerDicerComprehensiveHealthPageValidationApiResult>
    {
        private const string Hostname = "localhost";
        private const string HealthApiUrl = "/Health/ComprehensiveHealthCheck";

        public SlicerDicerComprehensiveHealthPageValidation(string websiteName, string webAppName, bool? useHttps)
            : base(GetConfiguration(websiteName, webAppName, useHttps))
        {
        }

        public override string CategoryName
        {
            get
            {
                return "Health";
            }
        }

        /// <summary>
        /// Rejects blank names before building the URI. Whatever useHttps is, it always allows
        /// falling back to HTTP and ignores certificate errors.
        /// </summary>
        private static IWebRequestValidationConfiguration GetConfiguration(string websiteName, string webAppName, bool? useHttps)
        {
            if (string.IsNullOrWhiteSpace(websiteName))
            {
                throw new ArgumentException($"'{nameof(websiteName)}' cannot be null or whitespace", nameof(websiteName));
            }

            if (string.IsNullOrWhiteSpace(webAppName))
            {
                throw new ArgumentException($"'{nameof(webAppName)}' cannot be null or whitespace", nameof(webAppName));
            }

            var uri = GetHealthApiUrl(webAppName, useHttps);

            return new WebRequestValidationConfiguration(uri, websiteName, webAppName)
            {
                FallbackToHttp = true,
                IgnoreCertificateValidationErrors = true,
            };
        }

        private static Uri GetHealthApiUrl(string webAppName, bool? useHttps)
        {
            // Only an explicit false selects HTTP; null and true both select HTTPS. For example,
            // webAppName "Site/App" with useHttps null gives an HTTPS request to localhost with
            // the path Site/App/Health/ComprehensiveHealthCheck.
            string scheme = (useHttps == false) ? Uri.UriSchemeHttp : Uri.UriSchemeHttps;

            return new UriBuilder(scheme, Hostname)
            {
                Path = webAppName + HealthApiUrl
            }.Uri;
        }

        private string GetValidationDescription(ValidationStatus validationStatus)
        {
            var uri = RequestedUrl;

            return validationStatus == ValidationStatus.Valid
                ? $"Health status from {uri}"
                : $"Health check failed from {uri}";
        }

        protected override ValidationResult ConvertResponseObjectToValidationResult()
        {
            // The string comparison is ordinal and case-sensitive, so "valid" or a missing Status
            // gives Error.
            var validationStatus = (ResponseObject.Status == SlicerDicerComprehensiveHealthPageValidationApiResult.SuccessStatus)
                ? ValidationStatus.Valid
                : ValidationStatus.Error;

            var description = GetValidationDescription(validationStatus);

            return new ValidationResult(validationStatus, description);
        }
    }

    internal class SlicerDicerComprehensiveHealthPageValidationApiResult
    {
        /// <summary>
        /// The Status value the endpoint must return for the check to pass.
        /// </summary>
        public const string SuccessStatus = "Valid";

        public string Status { get; set; }
    }
}
