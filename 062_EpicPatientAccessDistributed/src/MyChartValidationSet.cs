/*
 * Builds the validations to run for every configured MyChart instance and picks the checks by the
 * settings' major version. Each instance gets an IIS application check and one health page check.
 * From the August 2020 version the JSON health page replaces the ASP one, and from November 2019
 * an H2G connectivity check is added. The validations are produced lazily, so the settings object
 * is read when the set is enumerated, not when it is constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Administration.Web;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;
using Epic.Release.Versioning;

namespace Epic.PatientAccess.Distributed
{
    public class MyChartValidationSet : ValidationSetBase
    {
        private readonly MyChartValidationSettings _settings;

        public MyChartValidationSet(MyChartValidationSettings settings)
        {
            // A null settings object, a null Instances collection and an empty one all throw
            // ArgumentNullException.
            if (settings?.Instances == null || !settings.Instances.Any())
                throw new ArgumentNullException(nameof(settings));
            _settings = settings;
        }

        protected override IEnumerable<IValidation> GetValidations()
        {
            foreach (var application in _settings.Instances)
            {
                yield return GetIisApplicationValidation(application.Website, application.WebApplicationName);
                yield return GetHealthCheckValidation(application);
                if ( _settings.Version.IsGreaterThanOrEqualTo( MajorVersion.EpicNovember2019 ))
                {
                    // SslRequired is passed as the scheme choice here, not as a fallback rule, and
                    // statusOnly is always false.
                    yield return new MyChartH2GConnectivityValidation(application.Website, application.WebApplicationName,
                        _settings.SslRequired, false);
                }
            }
        }

        private IValidation GetHealthCheckValidation(WebApplicationWebsiteModel application)
        {
            if (_settings.Version.IsGreaterThanOrEqualTo(MajorVersion.EpicAugust2020))
            {
                return GetRobustHealthCheckValidation(application);
            }
            return GetSimpleHealthCheckValidation(application);
        }

        private IValidation GetRobustHealthCheckValidation(WebApplicationWebsiteModel application)
        {
            return new MyChartComprehensiveHealthPageValidation(application.WebApplicationName, application.Website, _settings.SslRequired);
        }

        private IValidation GetSimpleHealthCheckValidation(WebApplicationWebsiteModel application)
        {
            return new MyChartHealthPageValidation(application.WebApplicationName, application.Website,
                _settings.SslRequired);
        }

        private IisApplicationValidation GetIisApplicationValidation(string website, string webApplicationName)
        {
            var configuration =
                new IisApplicationValidationConfiguration(new IisApplicationDefinition(website,
                    "/" + webApplicationName));
            return new IisApplicationValidation(configuration);
        }
    }
}
