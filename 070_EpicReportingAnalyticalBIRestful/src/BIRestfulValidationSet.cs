/*
 * Builds the list of checks for every configured web app instance. Each instance gets an IIS
 * application check. Only the active version also gets a web app version check and, when the
 * settings allow it, a health API check. The list is produced lazily, so the settings are read
 * again each time it is enumerated.
 */
using Epic.Release.Validation;
using Epic.Release.Validation.Web;
using System;
using System.Collections.Generic;

namespace Epic.Reporting.Analytical.BIRestfulWebServer.Distributed
{
    public class BIRestfulValidationSet : ValidationSetBase
    {
        private readonly BIRestfulValidationSettings _validationSettings;

        public BIRestfulValidationSet(BIRestfulValidationSettings validationSettings)
        {
            // Null settings are rejected here rather than at the first enumeration.
            _validationSettings = validationSettings ?? throw new ArgumentNullException(nameof(validationSettings));
        }

        /// <summary>
        /// Example: two instances, one of them active, with SupportsHealthApi true yield three
        /// checks for the active one and one for the other, four in all. Instances must be non-null
        /// when the list is enumerated.
        /// </summary>
        protected override IEnumerable<IValidation> GetValidations()
        {
            foreach (var instance in _validationSettings.Instances)
            {
                yield return GetIisApplicationValidation(instance);

                if (instance.IsActiveVersion)
                {
                    yield return GetWebAppVersionValidation(instance);

                    if (_validationSettings.SupportsHealthApi)
                    {
                        yield return GetBIRestfulHealthApiValidation(instance);
                    }
                }
            }
        }

        private IValidation GetIisApplicationValidation(BIRestfulInstance instance)
        {
            var definition = new IisApplicationDefinition(instance.WebsiteName, instance.ApplicationName);
            var configuration = new IisApplicationValidationConfiguration(definition);
            return new IisApplicationValidation(configuration);
        }

        private IValidation GetBIRestfulHealthApiValidation(BIRestfulInstance instance)
        {
            return new BIRestfulHealthApiValidation(instance.WebsiteName, instance.ApplicationName, instance.UseHttps);
        }

        private IValidation GetWebAppVersionValidation(BIRestfulInstance instance)
        {
            var configuration = new WebAppVersionValidationConfiguration(
                instance.WebsiteName,
                instance.ApplicationName,
                instance.VersionIndependentApplicationName);
            return new WebAppVersionValidation(configuration);
        }
    }
}
