/*
 * Turns the settings into release validations for each configured instance. Each instance gets a
 * Windows service check and IIS application checks for the main and bitmap apps. Depending on the
 * flags, it may also get a version check and a health page check. GetValidations is an iterator,
 * so the settings and instance list are read only when the caller enumerates it, and validations
 * come out in instance order.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Validation;
using Epic.Release.Validation.Service;
using Epic.Release.Validation.Web;

namespace Epic.Reporting.Analytical.SlicerDicer.Distributed
{
    /// <summary>
    /// One instance of this class represents a validation step we wish to perform in the Release Validation tool.
    /// </summary>
    public class SlicerDicerValidationSet : ValidationSetBase
    {
        private readonly SlicerDicerValidationSettings _settings;

        public SlicerDicerValidationSet(SlicerDicerValidationSettings settings)
        {
            // A null settings object is rejected here rather than when the validations are
            // enumerated.
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        protected override IEnumerable<IValidation> GetValidations()
        {
            foreach (var instance in _settings.Instances)
            {
                yield return GetServiceValidation(instance.ServiceName);

                yield return GetIisApplicationValidation(instance.WebsiteName, instance.ApplicationName);

                yield return GetIisApplicationValidation(instance.WebsiteName, instance.BitmapApplicationName);

                // An active version gets a version check and at most one health check, preferring
                // the comprehensive page. For example, an active version with both health flags
                // set yields five validations per instance: service, two IIS apps, version and
                // comprehensive health.
                if (_settings.IsActiveVersion)
                {
                    yield return GetAppVersionValidation(instance.WebsiteName, instance.VersionIndependentApplicationName, instance.ApplicationName);

                    if (_settings.HasComprehensiveHealthPage)
                    {
                        yield return new SlicerDicerComprehensiveHealthPageValidation(instance.WebsiteName, instance.ApplicationName, _settings.UseHttps);
                    }
                    else if (_settings.HasHealthPage)
                    {
                        yield return new SlicerDicerHealthPageValidation(_settings.UseHttps, instance.WebsiteName, instance.ApplicationName);
                    }
                }
                else if (_settings.HasHealthPage)
                {
                    yield return new SlicerDicerHealthPageValidation(_settings.UseHttps, instance.WebsiteName, instance.ApplicationName);
                }
            }
        }

        private WindowsServiceValidation GetServiceValidation(string serviceName)
        {
            var serviceValidationConfiguration = new WindowsServiceValidationConfiguration(serviceName)
            {
                ExpectedStatus = _settings.IsActiveVersion ? System.ServiceProcess.ServiceControllerStatus.Running : System.ServiceProcess.ServiceControllerStatus.Stopped,
            };

            return new WindowsServiceValidation(serviceValidationConfiguration);
        }

        private IisApplicationValidation GetIisApplicationValidation(string websiteName, string webappName)
        {
            // Prefixes a slash, so an application name like "Site/App" becomes the virtual path
            // "/Site/App" under the given website.
            var appDefinition = new IisApplicationDefinition(websiteName, $"/{webappName}");
            var iisAppValidationConfig = new IisApplicationValidationConfiguration(appDefinition);

            return new IisApplicationValidation(iisAppValidationConfig);
        }

        private WebAppVersionValidation GetAppVersionValidation(string websiteName, string versionIndependentAppName, string versionDependentAppName)
        {
            var webAppVersionValidationConfig = new WebAppVersionValidationConfiguration(websiteName, versionDependentAppName, versionIndependentAppName);

            return new WebAppVersionValidation(webAppVersionValidationConfig);
        }
    }
}
