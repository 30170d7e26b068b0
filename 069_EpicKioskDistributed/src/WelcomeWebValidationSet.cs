/*
 * Builds the validations run against each configured web instance. For every instance, in settings
 * order, it yields an IIS application check, then an app version check only when the instance is
 * the active version, then a health page request carrying the active flag. The validations are
 * produced lazily, so the instances are read when the set is enumerated.
 */
using Epic.Release.Validation;
using Epic.Release.Validation.Web;
using System;
using System.Collections.Generic;

namespace Epic.Kiosk.Distributed
{
	public class WelcomeWebValidationSet : ValidationSetBase
	{
		private readonly WelcomeWebValidationSettings _settings;

		public WelcomeWebValidationSet(WelcomeWebValidationSettings settings)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");

			// A null instance list is rejected here, while an empty one simply yields no
			// validations.
			if(settings.Instances == null)
				throw new ArgumentException("No instances defined in settings");

			_settings = settings;
		}

		protected override IEnumerable<IValidation> GetValidations()
		{
			// Validate a list of websites and apps
			foreach (var instance in _settings.Instances)
			{
				yield return GetIisAppValidation(instance.WebsiteName, instance.ApplicationName);
				if (instance.IsActiveVersion)
				{
					// Only the active version has an app version validation
					yield return GetAppVersionValidation(instance.WebsiteName, instance.VersionIndependentApplicationName, instance.ApplicationName);
				}
				yield return new WelcomeWebHealthPageValidation(instance.WebsiteName, instance.ApplicationName, instance.IsActiveVersion);
			}
		}

		private IisApplicationValidation GetIisAppValidation(string websiteName, string applicationName)
		{
			var appDefinition = new IisApplicationDefinition(websiteName, applicationName);
			var config = new IisApplicationValidationConfiguration(appDefinition);
			return new IisApplicationValidation(config);
		}

		private WebAppVersionValidation GetAppVersionValidation(string websiteName, string versionIndependentAppName, string versionDependentAppName)
		{
			// The argument order differs from this method's parameters: the version-dependent name
			// comes before the version-independent one.
			var config = new WebAppVersionValidationConfiguration(websiteName, versionDependentAppName, versionIndependentAppName);
			return new WebAppVersionValidation(config);
		}
	}
}
