/*
 * Builds the health-check validations for a release: one JSON web request validation per
 * configured health page. The pages come from per-environment settings or, when those are absent,
 * from a plain list of URIs. GetValidations chooses the source, and both paths go through one
 * factory that sets the same certificate option.
 */
using System;
using System.Collections.Generic;
using DorroRio.Shell.Deployment;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace DorroRio.Shell.Distributed
{
    /// <summary>
    /// This validation set runs the HyperspaceWeb Health Web Requests.
    /// </summary>
    public class HyperspaceWebValidationSet : ValidationSetBase
    {
        private readonly HyperspaceWebValidationSettings _settings;

        /// <summary>
        /// Constructor
        /// </summary>
        public HyperspaceWebValidationSet(HyperspaceWebValidationSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Returns the set of validations that have been configured for this type.
        /// </summary>
        protected override IEnumerable<IValidation> GetValidations()
        {
            // Only a null Environments selects the URI-only settings; an empty Environments list
            // gives no validations at all.
            if (_settings.Environments == null)
            {
                return GetValidationsFromOldSettings();
            }

            return GetValidationsFromCurrentSettings();
        }

        private IEnumerable<IValidation> GetValidationsFromCurrentSettings()
        {
            // The iterator is lazy, so Environments is read only when the caller enumerates the
            // result, not when GetValidations returns.
            foreach (var environment in _settings.Environments)
            {
                yield return GetHyperspaceWebJsonWebRequestValidation(
                    environment.HealthPageUri,
                    environment.WebsiteName,
                    environment.WebApplicationName
                );
            }
        }

        private IEnumerable<IValidation> GetValidationsFromOldSettings()
        {
            foreach (var healthPageUri in _settings.HealthPageUris)
            {
                // With only a URI known, the website name is left empty and the URI's string form
                // stands in as the application name.
                yield return GetHyperspaceWebJsonWebRequestValidation(
                    healthPageUri,
                    string.Empty,
                    healthPageUri.ToString()
                );
            }
        }

        private HyperspaceWebJsonWebRequestValidation GetHyperspaceWebJsonWebRequestValidation(
            Uri healthPageUri,
            string websiteName,
            string webApplicationName
        )
        {
            // Every request built here sets IgnoreCertificateValidationErrors to false.
            var webRequestConfiguration = new WebRequestValidationConfiguration(
                    healthPageUri,
                    websiteName,
                    webApplicationName
            )
            {
                IgnoreCertificateValidationErrors = false
            };

            return new HyperspaceWebJsonWebRequestValidation(webRequestConfiguration);
        }
    }
}
