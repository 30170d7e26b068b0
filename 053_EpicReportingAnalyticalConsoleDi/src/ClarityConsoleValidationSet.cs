/*
 * Builds the list of deployment checks for the analytical console: two Windows services and one or
 * two IIS applications, all driven by a single settings object. The constructor rejects missing
 * required names up front, so that GetValidations can read the settings without further checks.
 * The base class obtains the checks by enumerating GetValidations.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using Epic.Release.Validation;
using Epic.Release.Validation.Service;
using Epic.Release.Validation.Web;

namespace Epic.Reporting.Analytical.Console.Distributed
{
    public class ClarityConsoleValidationSet : ValidationSetBase
    {
        private readonly ClarityConsoleValidationSettings _settings;

        public ClarityConsoleValidationSet(ClarityConsoleValidationSettings settings)
        {
            // Each required name must be non-null and non-empty, or an ArgumentNullException
            // naming that property is thrown; VersionIndependentWebAppName is not checked here
            // because it is optional.
            if (settings == null)
                throw new ArgumentNullException(nameof(settings));

            if (string.IsNullOrEmpty(settings.DatalinkServiceName))
                throw new ArgumentNullException(nameof(settings.DatalinkServiceName));

            if (string.IsNullOrEmpty(settings.ConsoleServiceName))
                throw new ArgumentNullException(nameof(settings.ConsoleServiceName));

            if (string.IsNullOrEmpty(settings.WebsiteName))
                throw new ArgumentNullException(nameof(settings.WebsiteName));

            if (string.IsNullOrEmpty(settings.WebAppName))
                throw new ArgumentNullException(nameof(settings.WebAppName));


            _settings = settings;
        }

        /// <summary>
        /// Lazy iterator that yields the Datalink service check, then the console service check,
        /// then the web app check, giving three validations, or five when the version-independent
        /// app is set.
        /// </summary>
        protected override IEnumerable<IValidation> GetValidations()
        {
            yield return new WindowsServiceValidation(new WindowsServiceValidationConfiguration(_settings.DatalinkServiceName)
            {
                ExpectedStatus = _settings.ExpectedServiceStatus
            });

            yield return new WindowsServiceValidation(new WindowsServiceValidationConfiguration(_settings.ConsoleServiceName)
            {
                ExpectedStatus = _settings.ExpectedServiceStatus
            });

            // The application path is the app name with a leading slash, e.g. WebAppName "Console"
            // gives "/Console" under WebsiteName.
            yield return new IisApplicationValidation(new IisApplicationValidationConfiguration(new IisApplicationDefinition(_settings.WebsiteName, $@"/{_settings.WebAppName}"))
            {
                ApplicationPoolExpectedState = _settings.ExpectedAppPoolStatus
            });

            // Only a non-empty version-independent name adds the version comparison between the
            // two apps and a second IIS check that uses the same expected pool state.
            if (!string.IsNullOrEmpty(_settings.VersionIndependentWebAppName))
            {
                yield return new WebAppVersionValidation(new WebAppVersionValidationConfiguration(_settings.WebsiteName, _settings.WebAppName, _settings.VersionIndependentWebAppName));

                yield return new IisApplicationValidation(new IisApplicationValidationConfiguration(new IisApplicationDefinition(_settings.WebsiteName, $@"/{_settings.VersionIndependentWebAppName}"))
                {
                    ApplicationPoolExpectedState = _settings.ExpectedAppPoolStatus
                });
            }
        }
    }
}
