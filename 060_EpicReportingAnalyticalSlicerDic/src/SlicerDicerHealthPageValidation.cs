/*
 * Checks a web app's plain health page on the local machine. The constructor builds the request
 * configuration, and ValidateWebResponse judges the reply by where the request ended up and what
 * text came back. Failures go through StatusMessageContext, which decides between an error and a
 * warning.
 */
using System;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace Epic.Reporting.Analytical.SlicerDicer.Distributed
{
    internal class SlicerDicerHealthPageValidation : WebRequestValidation
    {
        private const string Hostname = "localhost";
        private const string HealthPageUrl = "/Health/StatusCheck";
        private const string HealthyResponse = "true";

        /// <summary>
        /// Takes useHttps first, unlike the comprehensive check's constructor, which takes it last.
        /// </summary>
        public SlicerDicerHealthPageValidation(bool? useHttps, string websiteName, string webAppName)
            : base(GetConfiguration(useHttps, websiteName, webAppName))
        {
        }

        public override string CategoryName
        {
            get
            {
                return "Health";
            }
        }

        protected override ValidationResult ValidateWebResponse()
        {
            // Uses the URI of the final response, so a redirect to any path containing "error", in
            // any letter case, fails the check before the body is read.
            if (Response.ResponseUri.AbsolutePath.ToLowerInvariant().Contains("error"))
            {
                return StatusMessageContext.GetErrorOrWarningResult($"Health check redirected to error page from {RequestedUrl}");
            }

            var responseBody = ReadResponseBody();

            // The match is exact and case-sensitive, so a body such as "True", or "true" followed
            // by a newline, fails.
            if (responseBody == HealthyResponse)
            {
                return new ValidationResult(ValidationStatus.Valid, $"Healthy status from {RequestedUrl} ({responseBody})");
            }
            else
            {
                return StatusMessageContext.GetErrorOrWarningResult($"Health check failed with '{responseBody}' from {RequestedUrl}");
            }
        }

        private static IWebRequestValidationConfiguration GetConfiguration(bool? useHttps, string websiteName, string webAppName)
        {
            var scheme = (useHttps == false) ? Uri.UriSchemeHttp : Uri.UriSchemeHttps;

            var uri = new UriBuilder(scheme, Hostname)
            {
                Path = $"{webAppName}{HealthPageUrl}"
            }.Uri;

            return new WebRequestValidationConfiguration(uri, websiteName, webAppName)
            {
                FallbackToHttp = useHttps == null,
                IgnoreCertificateValidationErrors = true,
            };
        }
    }
}
