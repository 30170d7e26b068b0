using Epic.Release.Validation;
using Epic.Release.Validation.Service;
using Epic.Release.Validation.Web;
using System;
using System.Collections.Generic;

namespace DorroRio.Bca.Web.Distributed
{
    /// <summary>
    /// A convenience implementation of a basic BCA Web validation set.
    /// </summary>
    /// <remarks>The set includes a Windows service and an IIS application.</remarks>
    public class BcaWebValidationSet : ValidationSetBase
    {
        private readonly BcaWebValidationSettings _settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="BcaWebValidationSet"/> class.
        /// </summary>
        /// <param name="settings">The settings for this instance.</param>
        public BcaWebValidationSet(BcaWebValidationSettings settings)
        {
            // Checked first so the property reads below cannot fail with a NullReferenceException.
            if (settings == null)
            {
                throw new ArgumentNullException(nameof(settings));
            }

            // IsNullOrEmpty rejects null and "" only, so a whitespace-only name such as " " is
            // accepted.
            if (string.IsNullOrEmpty(settings.ServiceName) ||
                string.IsNullOrEmpty(settings.WebsiteName) ||
                string.IsNullOrEmpty(settings.ApplicationName))
            {
                throw new ArgumentException("All settings properties are required.", nameof(settings));
            }

            // Keeps the caller's object, not a copy; the properties have public setters, so values
            // changed after construction are read by GetValidations without being checked again.
            _settings = settings;
        }

        /// <summary>
        /// Gets the IValidation objects that define this validation set.
        /// </summary>
        /// <returns>List of IValidation objects.</returns>
        protected override IEnumerable<IValidation> GetValidations()
        {
            // Iterator method: nothing is built until the sequence is enumerated, and each
            // enumeration creates fresh validation objects, always the service check first and
            // then the IIS one.
            yield return GetServiceValidation(_settings.ServiceName);
            yield return GetIisAppValidation(_settings.WebsiteName, _settings.ApplicationName);
        }

        /// <summary>
        /// Generates the Windows service validation given the settings.
        /// </summary>
        /// <param name="serviceName">The name of the Windows service.</param>
        /// <returns>WIndows service validation instance.</returns>
        private WindowsServiceValidation GetServiceValidation(string serviceName)
        {
            var windowsServiceValidationConfiguration = new WindowsServiceValidationConfiguration(serviceName);
            return new WindowsServiceValidation(windowsServiceValidationConfiguration);
        }

        /// <summary>
        /// Generates the IIS application validation given the settings.
        /// </summary>
        /// <param name="websiteName">The name of the IIS website.</param>
        /// <param name="applicationName">The name of the IIS application.</param>
        /// <returns>IIS application validation instance.</returns>
        private IisApplicationValidation GetIisAppValidation(string websiteName, string applicationName)
        {
            // The application is identified by website and application name together, so both
            // values are needed for this one check.
            var iisApplicationDefinition = new IisApplicationDefinition(websiteName, applicationName);
            var iisApplicationValidationConfiguration = new IisApplicationValidationConfiguration(iisApplicationDefinition);
            return new IisApplicationValidation(iisApplicationValidationConfiguration);
        }
    }
}
