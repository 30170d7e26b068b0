using Epic.Release.Validation;
using Epic.Release.Validation.Web;
using System;
using System.Collections.Generic;

namespace DorroRio.Security.DigitalSignature.Distributed
{
    /// <summary>
    /// This is the context object that specifies what website and application (site) to validate.
    /// </summary>
    public class DigitalSigningServerValidationSettings
    {
        /// <summary>
        /// The website name that the Digital Signing Server web application lives.
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// The application path relative to the website name that the Digital Signing 
        /// Server web application lives.
        /// </summary>
        /// <remarks>
        /// e.g. For an application with an external URL of 
        /// "Https://digsign.example/DigitalSigningServer/DigitalSigningSite" the 
        /// ApplicationPath would be "DigitalSigningServer".
        /// </remarks>
        public string ApplicationPath { get; set; }

        /// <summary>
        /// Determines if the Digital Signing Service has been configured to use HTTPS.
        /// </summary>
        public bool UseHttps { get; set; }
    }

    /// <summary>
    /// This class defines all of the validations (health checks) that can be ran against the Digital Signing Server.
    /// </summary>
    public class DigitalSigningServerValidationSet : ValidationSetBase
    {
        /// <summary>
        /// This backing field contains the settings provided at construction to be used by <see cref="GetValidations"/> when implementing <see cref="ValidationSetBase"/>.
        /// </summary>
        private readonly DigitalSigningServerValidationSettings _settings;

        /// <summary>
        /// This default constructor accepts a settings object (which can be made in a configuration IoC framework) to divine what what validations to run.  For example, in the IoC configuration the DSS IIS sites configuration (HTTPS/HTTP, URL) can be set for the DSS health checks to match that use in the given configuration.
        /// </summary>
        /// <param name="settings"></param>
        public DigitalSigningServerValidationSet(DigitalSigningServerValidationSettings settings)
        {
            // Settings are required up front because both validations read them lazily when
            // GetValidations is enumerated.
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        /// <summary>
        /// Implements the <see cref="ValidationSetBase"/> override to retrieve the validations that will be ran as part of a constructed validation run.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<IValidation> GetValidations()
        {
            // The IIS check is yielded first, so a run that goes in order reports the application
            // setup before the request that depends on it.
            yield return GetIisValidation();
            yield return GetHealthPageValidation();
        }

        /// <summary>
        /// Provisions and returns a new <see cref="IisApplicationValidation"/> based upon the settings provided to this object on construction.
        /// </summary>
        /// <returns></returns>
        private IisApplicationValidation GetIisValidation()
        {
            // The application path is given a leading "/" here, so ApplicationPath itself must not
            // start with one or the path will hold "//".
            var applicationDefinition = new IisApplicationDefinition(_settings.WebsiteName, $"/{_settings.ApplicationPath}");

            var iisApplicationValidationConfiguration = new IisApplicationValidationConfiguration(applicationDefinition);

            return new IisApplicationValidation(iisApplicationValidationConfiguration);
        }

        /// <summary>
        /// Provisions and returns a new <see cref="DigitalSigningServerHealthPageValidation"/> based upon the settings provided to this object on construction.
        /// </summary>
        /// <returns></returns>
        private DigitalSigningServerHealthPageValidation GetHealthPageValidation()
        {
            return new DigitalSigningServerHealthPageValidation(_settings.UseHttps, _settings.WebsiteName, _settings.ApplicationPath);
        }
    }

    /// <summary>
    /// This is the health page validation.
    /// </summary>
    public class DigitalSigningServerHealthPageValidation : WebRequestValidation
    {
        private const string Hostname = "localhost";
        /// <summary>
        /// This query asks the service to sign the data "test" with SHA1 under the "OrdersSigner"
        /// key context, so the check passes only if that key context is usable on this server.
        /// </summary>
        private const string HealthPageQueryString = "method=DSig&hashAlg=SHA1&data=test&keyContext=OrdersSigner";
        private const string SuccessBodyStart = "1,";

        /// <summary>
        /// This constructor accepts the typical definitions needed to validate the DSS.
        /// </summary>
        /// <param name="useHttps"></param>
        /// <param name="websiteName"></param>
        /// <param name="applicationPath"></param>
        public DigitalSigningServerHealthPageValidation(bool useHttps, string websiteName, string applicationPath)
            : base(GetConfiguration(useHttps, websiteName, applicationPath))
        { }

        public override string CategoryName => "Health";

        protected override ValidationResult ValidateWebResponse()
        {
            var response = ReadResponseBody();

            // Only the start of the body decides the result: a body beginning with "1," passes,
            // and anything else, including an empty body, falls through to the failure result. The
            // comparison uses String.StartsWith(string), which is culture-sensitive.
            if (response.StartsWith(SuccessBodyStart))
            {
                return new ValidationResult(ValidationStatus.Valid, $"Healthy status from {RequestedUrl}: '{response}'");
            }

            // StatusMessageContext decides whether this failure counts as an error or only a
            // warning.
            return StatusMessageContext.GetErrorOrWarningResult($"Health check failed with '{response}' from {RequestedUrl}");
        }

        private static IWebRequestValidationConfiguration GetConfiguration(bool useHttps, string websiteName, string applicationPath)
        {
            var uriScheme = useHttps ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
            var uri = new UriBuilder(uriScheme, Hostname)
            {
                Path = "/" + applicationPath + "/",
                Query = HealthPageQueryString
            }.Uri;

            // The request goes to "localhost", which the site's certificate is unlikely to name,
            // so certificate errors are ignored so the check reports on the service rather than on
            // the name mismatch.
            var webRequestValidationConfiguration = new WebRequestValidationConfiguration(uri, websiteName, applicationPath)
            {
                IgnoreCertificateValidationErrors = true
            };

            return webRequestValidationConfiguration;
        }
    }
}
