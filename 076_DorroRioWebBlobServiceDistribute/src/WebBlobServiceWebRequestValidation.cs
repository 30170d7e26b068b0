/*
 * Checks a web blob service by requesting its health page on localhost and judging the plain-text
 * body it returns. A static helper computes the URL and display name before the base constructor
 * runs. The same URL helper is reused after a non-OK response to point at the summary page on the
 * external host. ValidateWebResponse reads the body and passes it to ParseResponseBody, which maps
 * known tokens to results, and this class itself only returns Valid or Warning.
 */
using System;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace DorroRio.WebBlobService.Distributed
{
    /// <summary>
    /// Validation for validating web request to the health API of a WebBlobService hosted app.
    /// </summary>
    public class WebBlobServiceWebRequestValidation : WebRequestValidation
    {
        private const string OkStatusOld = "OK";
        private const string OkStatus = "OK-WBS";

        private const string ErrorStatusOld = "ER";
        private const string ErrorStatus = "ER-WBS";
        private const string LocalHost = "localhost";
        private const string HealthCheckPage = "/Health";
        private const string HealthSummaryPage = "/Summary";
        private readonly string _versionedWebApp;
        private readonly string _environmentName;
        private readonly bool _requireSsl;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebBlobServiceWebRequestValidation"/> class.
        /// </summary>
        /// <param name="versionedWebApp">The versioned web application.</param>
        /// <param name="environmentName">The environment name.</param>
        /// <param name="websiteName">The website name.</param>
        /// <param name="requireSSL">if set to <c>true</c> uses https protocol.</param>
        public WebBlobServiceWebRequestValidation(string versionedWebApp, string environmentName, string websiteName, bool requireSSL)
            : base(BuildWebRequestValidationConfig(versionedWebApp, environmentName, websiteName, requireSSL))
        {
            // These copies are kept because the config helper is static and runs inside the base
            // initializer; ParseResponseBody needs them again to rebuild the summary URL.
            this._versionedWebApp = versionedWebApp;
            this._environmentName = environmentName;
            this._requireSsl = requireSSL;
        }

        /// <inheritdoc />
        public override string CategoryName
        {
            get { return "Health"; }
        }

        /// <summary>
        /// Validate web response when the request has been successfully sent.
        /// </summary>
        protected override ValidationResult ValidateWebResponse()
        {
            var responseBody = this.ReadResponseBody();
            return this.ParseResponseBody(responseBody);
        }

        private static IWebRequestValidationConfiguration BuildWebRequestValidationConfig(
            string versionedWebApp,
            string environmentName,
            string websiteName,
            bool requireSSL)
        {
            // The display name is the app alone when the environment is blank, otherwise for
            // example "App1 for Prod". Certificate errors are ignored, so an HTTPS request to
            // localhost is not failed for that reason alone.
            return new WebRequestValidationConfiguration(
                BuildWebBlobServiceHealthApiUrl(LocalHost, versionedWebApp, WebBlobServiceWebRequestValidation.HealthCheckPage, environmentName, requireSSL),
                websiteName,
                string.IsNullOrWhiteSpace(environmentName)
                    ? versionedWebApp
                    : $"{versionedWebApp} for {environmentName}")
            {
                IgnoreCertificateValidationErrors = true
            };
        }

        private static Uri BuildWebBlobServiceHealthApiUrl(string host, string versionedWebApp, string healthPage, string environmentName, bool requireSSL)
        {
            // Whitespace-only names are rejected too, and since this also runs from the base
            // initializer, the constructor throws before any field is set.
            if (string.IsNullOrWhiteSpace(versionedWebApp))
            {
                throw new ArgumentNullException("versionedWebApp");
            }

            var scheme = requireSSL ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;

            var builder = new UriBuilder(scheme, host)
            {
                Path = $"/{versionedWebApp}{healthPage}"
            };

            if (!string.IsNullOrEmpty(environmentName))
            {
                builder.Query = $"env={environmentName}";
            }

            return builder.Uri;
        }

        private ValidationResult ParseResponseBody(string responseBody)
        {
            // Matching is exact and case-sensitive, so both the current and the older OK tokens
            // pass, but a body with extra whitespace or a trailing newline does not.
            if (responseBody.Equals(WebBlobServiceWebRequestValidation.OkStatus) || responseBody.Equals(WebBlobServiceWebRequestValidation.OkStatusOld))
            {
                return new ValidationResult(ValidationStatus.Valid, $"Health check to {this.RequestedUrl} returns '{responseBody}'");
            }

            // Built only on the non-OK paths; unlike the request URL, it uses the external
            // hostname and the summary page.
            var healthSummaryUri = BuildWebBlobServiceHealthApiUrl(GetExternalHostname(), this._versionedWebApp, WebBlobServiceWebRequestValidation.HealthSummaryPage, this._environmentName, this._requireSsl);

            if (responseBody.Equals(WebBlobServiceWebRequestValidation.ErrorStatus) || responseBody.Equals(WebBlobServiceWebRequestValidation.ErrorStatusOld))
            {
                return new ValidationResult(ValidationStatus.Warning, $"Health check {this.RequestedUrl} returns a failure result '{responseBody}'. Check health summary page {healthSummaryUri} for more details.");
            }

            // Unknown bodies are also reported as Warning rather than as a failure, with the raw
            // body echoed into the message.
            return new ValidationResult(ValidationStatus.Warning, $"Health check {this.RequestedUrl} returns unsupported result: {responseBody}. Check health summary page {healthSummaryUri} for more details.");
        }
    }
}
