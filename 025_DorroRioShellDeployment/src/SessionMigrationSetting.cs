using System;
using Epic.Release.Administration.Web;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
	/// <summary>
	/// Represents the Session Migration configuration setting for hyperspace
	/// </summary>
	internal class SessionMigrationSetting<T> : AutomationObservableBase, IWebConfigurationSetting<T> where T : IXmlConfigurationDocument
	{
		/// <summary>
		/// Values are stored unvalidated; null strings and any delay value are accepted.
		/// </summary>
		public SessionMigrationSetting(bool sessionMigrationEnabled, int initialDelayInSeconds, string loadBalancerCookieName, string certificateNamePattern)
		{
			SessionMigrationEnabled = sessionMigrationEnabled;
			InitialDelayInSeconds = initialDelayInSeconds;
			LoadBalancerCookieName = loadBalancerCookieName;
			CertificateNamePattern = certificateNamePattern;
		}

		/// <summary>
		/// Gets a value indicating if session migration is enabled
		/// </summary>
		public bool SessionMigrationEnabled { get; }

		/// <summary>
		/// Gets the number of seconds to wait after a certification match to begin migrating sessions 
		/// </summary>
		public int InitialDelayInSeconds { get; }

		/// <summary>
		/// Gets the name of the load balancer cookie that sessions with be migrated to
		/// </summary>
		public string LoadBalancerCookieName { get; }

		/// <summary>
		/// Gets the network credentials certificate name pattern to look for in order to begin migrating sessions
		/// </summary>
		public string CertificateNamePattern { get; }

		/// <summary>
		/// Checks if the specified configuration document is aligned with the setting.
		/// </summary>
		/// <param name="config">The object representing the ServiceStack configuration document <see cref="HyperspaceConfigurationDocument" /></param>
		public bool CheckConfiguration(T config)
		{
			if (config == null)
			{
				throw new ArgumentNullException(nameof(config));
			}

			// A missing or unparsable Enabled attribute counts as out of date, so the first run
			// always writes the section, even when migration is disabled.
			if (!bool.TryParse(config.GetElementAttribute("/configuration/epic.sessionMigration", "Enabled"), out var enabled))
			{
				return false;
			}

			// When both sides are disabled, the setting counts as in sync whatever the other
			// attributes hold.
			if (!enabled && !SessionMigrationEnabled)
			{
				// Default is disabled, no need to set anything if it wasn't enabled previously
				return true;
			}

			// A missing or non-numeric InitialDelay counts as out of date.
			if (!int.TryParse(config.GetElementAttribute("/configuration/epic.sessionMigration", "InitialDelay"), out var initialDelay))
			{
				return false;
			}

			var loadBalancerCookie = config.GetElementAttribute("/configuration/epic.sessionMigration", "LoadBalancerCookieName");
			var certificateNamePattern = config.GetElementAttribute("/configuration/epic.sessionMigration", "AllowedMismatchedCertificationNamePattern");

			// The cookie name is compared case-sensitively, while the certificate pattern is
			// compared ignoring case.
			var areEqual = enabled == SessionMigrationEnabled
			               && initialDelay == InitialDelayInSeconds
			               && EqualityHelper.AreStringsEqual(StringComparer.Ordinal, loadBalancerCookie, LoadBalancerCookieName)
			               && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, CertificateNamePattern, certificateNamePattern);

			if (areEqual)
			{ // No configuration required. Status is maintained.
				OnVerbose("Session migration configuration settings are up-to-date.");
			}
			else
			{ // Configuration is required. Status is modified
				OnVerbose("Session migration configuration is not up-to-date with the most recent settings.");
			}

			return areEqual;
		}

		/// <summary>
		/// Sets the configuration if the setting does not match the current configuration.
		/// </summary>
		/// <param name="config">The object representing the ServiceStack configuration document.</param>
		/// <param name="applicationName">A string that is the name of the application to configure.</param>
		/// <param name="whatIf">A boolean value indicating if the configuration should be applied by actually saving to disk (false) or in a no-commit dry-run (true).</param>
		public void SetConfiguration(T config, string applicationName, bool whatIf)
		{
			// A dry run does nothing, not even the check.
			if (!whatIf)
			{
				if (CheckConfiguration(config))
				{
					// Nothing is logged for the disabled-and-in-sync case, which is the default.
					if (SessionMigrationEnabled)
					{
						OnDebug("Attempted to set session migration configuration, but configuration is already up-to-date.");
					}
					return;
				}

				config.EnsureConfigSection("/configuration/epic.sessionMigration");
				OnDebug("Setting session migration configuration.");

				// bool.ToString writes "True" or "False", which bool.TryParse reads back
				// regardless of case.
				config.SetElementAttribute("/configuration/epic.sessionMigration", "Enabled", SessionMigrationEnabled.ToString());
				config.SetElementAttribute("/configuration/epic.sessionMigration", "LoadBalancerCookieName", LoadBalancerCookieName);
				config.SetElementAttribute("/configuration/epic.sessionMigration", "InitialDelay", InitialDelayInSeconds.ToString());
				config.SetElementAttribute("/configuration/epic.sessionMigration", "AllowedMismatchedCertificationNamePattern", CertificateNamePattern);

				// Commit is reached only after attributes were actually rewritten.
				config.Commit();
			}
		}
	}
}
