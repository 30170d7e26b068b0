/*
 * Builds the set of health checks for a web blob service deployment from one settings object, and
 * a health-API flag picks one of two modes. The constructor copies every setting into read-only
 * fields. GetValidations later yields validation objects that small factory helpers build from
 * those fields, each combining the shared website and versioned app names with one per-item name.
 * With the health API, the checks are an HTTP request to the versioned app for each environment
 * plus a version check for each version-independent app. Without it, they fall back to the IIS
 * Windows service and each IIS application.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Validation;
using Epic.Release.Validation.Service;
using Epic.Release.Validation.Web;

namespace DorroRio.WebBlobService.Distributed
{
    /// <summary>
    /// This validation set covers health check for WebBlobServices/client.
    /// </summary>
    public class WebBlobServiceValidationSet : ValidationSetBase
    {
        private readonly IReadOnlyCollection<string> _versionIndependentWebAppNames;
        private readonly IReadOnlyCollection<string> _environmentNames;
        private readonly bool _requireSSL;
        private readonly bool _isHealthAPISupported;
        private readonly string _websiteName;
        private readonly string _versionedWebApp;

        private const string IISServiceName = "W3SVC";

        /// <summary>
        /// Initializes a new instance of the <see cref="WebBlobServiceValidationSet"/> class.
        /// </summary>
        /// <param name="setting">Validation setting.</param>
        public WebBlobServiceValidationSet(WebBlobServiceValidationSettings setting)
        {
            // Only a null settings object is rejected here; the collections and names inside it
            // are taken as given, and the settings constructor is what rejects null collections
            // and empty names.
            if (setting == null)
            {
                throw new ArgumentNullException(nameof(setting));
            }

            _versionIndependentWebAppNames = setting.VersionIndependentWebAppNames;
            _environmentNames = setting.EnvironmentNames;
            _requireSSL = setting.RequireSSL;
            _isHealthAPISupported = setting.IsHealthAPISupported;
            _websiteName = setting.WebsiteName;
            _versionedWebApp = setting.VersionedWebAppName;
        }

        /// <summary>
        /// Returns the validations of the current validation set as an enumeration.
        /// </summary>
        protected override IEnumerable<IValidation> GetValidations()
        {
            // This is an iterator, so nothing is built until it is enumerated, and each
            // enumeration creates fresh validation objects. For example, two environments and
            // three apps give five validations in health mode, or four (one service check plus
            // three) otherwise; an empty environment list yields no health requests.
            if (_isHealthAPISupported)
            {
                foreach (var environmentName in _environmentNames)
                {
                    yield return this.GetWebRequestValidation(environmentName);
                }

                foreach (var versionIndependentWebAppName in _versionIndependentWebAppNames)
                {
                    yield return this.GetWebAppVersionValidation(versionIndependentWebAppName);
                }
            }
            else
            {
                yield return this.GetIisWindowsServiceValidation();

                foreach (var versionIndependentWebAppName in _versionIndependentWebAppNames)
                {
                    yield return this.GetIisApplicationValidation(versionIndependentWebAppName);
                }
            }
        }

        private WebBlobServiceWebRequestValidation GetWebRequestValidation(string environmentName)
        {
            return new WebBlobServiceWebRequestValidation(_versionedWebApp, environmentName, _websiteName, _requireSSL);
        }

        private WebAppVersionValidation GetWebAppVersionValidation(string versionIndependentWebApp)
        {
            var configuration = new WebAppVersionValidationConfiguration(
                _websiteName,
                _versionedWebApp,
                versionIndependentWebApp);
            return new WebAppVersionValidation(configuration);
        }

        private WindowsServiceValidation GetIisWindowsServiceValidation()
        {
            var configuration = new WindowsServiceValidationConfiguration(IISServiceName);
            return new WindowsServiceValidation(configuration);
        }

        private IisApplicationValidation GetIisApplicationValidation(string versionIndependentWebAppName)
        {
            // The application path is the name with a slash in front, so "files" becomes "/files"
            // under the configured website.
            var configuration = new IisApplicationValidationConfiguration(new IisApplicationDefinition(_websiteName, $"/{versionIndependentWebAppName}"));
            return new IisApplicationValidation(configuration);
        }
    }
}
