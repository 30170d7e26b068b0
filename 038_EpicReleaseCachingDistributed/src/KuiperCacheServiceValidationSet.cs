/*
 * Defines the checks run against the cache service web application. GetValidations yields three of
 * them in order: the IIS application exists on the configured site, the health endpoint answers,
 * and the check-access endpoint answers. Both endpoint checks request HTTPS on localhost under the
 * application's path and ignore certificate validation errors.
 */
using System;
using System.Collections.Generic;
using Epic.Release;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceValidationSet : ValidationSetBase
    {
        private readonly KuiperCacheServiceValidationSettings _validationSettings;
        private const string HealthRelativeEndpoint = "api/health/healthcheck";
        private const string CheckAccessRelativeEndpoint = "api/download/checkaccess";

        public KuiperCacheServiceValidationSet(KuiperCacheServiceValidationSettings validationSettings) 
        {
            _validationSettings = validationSettings ?? throw new ArgumentNullException(nameof(validationSettings));
        }

        /// <summary>
        /// Yielded lazily, so WebApplication is first read when enumeration starts; a null
        /// WebApplication throws at that point, not in the constructor.
        /// </summary>
        protected override IEnumerable<IValidation> GetValidations()
        {
            yield return GetIisApplicationValidation(_validationSettings.WebApplication.Website, _validationSettings.WebApplication.WebApplicationName);
            yield return new KuiperCacheServiceHealthPageValidation(GetHealthPageConfiguration(_validationSettings.WebApplication.Website, _validationSettings.WebApplication.WebApplicationName));
            yield return new WebRequestValidation(GetCheckAccessEndpointConfiguration(_validationSettings.WebApplication.Website, _validationSettings.WebApplication.WebApplicationName));
        }

        private IisApplicationValidation GetIisApplicationValidation(string website, string webApplicationName)
        {
            // IIS application paths are site-relative with a leading slash, e.g. application Cache
            // becomes /Cache.
            var configuration = new IisApplicationValidationConfiguration(new IisApplicationDefinition(website, "/" + webApplicationName));

            return new IisApplicationValidation(configuration);
        }
        
        private IWebRequestValidationConfiguration GetHealthPageConfiguration(string websiteName, string webAppName)
        {
            var healthUri = GetHealthPageUri(webAppName);

            // Certificate errors are ignored, so a self-signed certificate, or one whose name does
            // not match localhost, does not fail the check.
            return new WebRequestValidationConfiguration(healthUri, websiteName, webAppName) { IgnoreCertificateValidationErrors = true };
        }

        private IWebRequestValidationConfiguration GetCheckAccessEndpointConfiguration(string websiteName, string webAppName)
        {
            var checkAccessUri = GetCheckAccessPageUri(webAppName);

            return new WebRequestValidationConfiguration(checkAccessUri, websiteName, webAppName) { IgnoreCertificateValidationErrors = true };
        }

        private Uri GetHealthPageUri(string webAppName)
        {
            var uriBuilder = new UriBuilder(Uri.UriSchemeHttps, "localhost");
            uriBuilder.Path = $"/{webAppName}/{HealthRelativeEndpoint}";

            return uriBuilder.Uri;
        }

        private Uri GetCheckAccessPageUri(string webAppName)
        {
            var uriBuilder = new UriBuilder(Uri.UriSchemeHttps, "localhost");
            uriBuilder.Path = $"/{webAppName}/{CheckAccessRelativeEndpoint}";

            return uriBuilder.Uri;
        }
    }
}
