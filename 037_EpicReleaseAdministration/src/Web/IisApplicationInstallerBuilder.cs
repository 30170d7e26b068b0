/*
 * Turns a general settings object into a configured IIS application installer. Build gets a new
 * installer from the overridable CreateInstaller, subscribes to it, and copies every setting onto
 * it. It then disposes the subscription and returns the installer. The application pool credential
 * is the one setting that depends on the runtime type of the settings. A username/password pair
 * becomes a PSCredential, a ready-made credential is passed through, and any other settings type
 * is rejected.
 */
using System;
using System.ServiceProcess;

using Microsoft.Web.Administration;

using System.Management.Automation;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
	public class IisApplicationInstallerBuilder : AutomationObservableBase
	{
		private readonly IIisApplicationInstallerGeneralSettings _settings;

		public IisApplicationInstallerBuilder(IIisApplicationInstallerGeneralSettings settings)
		{
			// Null settings are rejected here, so the copy step can read _settings without
			// checking it.
			_settings = settings ?? throw new ArgumentNullException(nameof(settings));
		}

		public virtual IisApplicationInstaller Build()
		{
			IisApplicationInstaller installer = CreateInstaller();

			// The using block disposes the subscription as soon as the properties are set, so it
			// spans only this configuration step.
			using (SubscribeTo(installer))
			{
				SetPropertiesOnInstaller(installer);
			}

			return installer;
		}

		internal virtual void SetPropertiesOnInstaller(IisApplicationInstaller installer)
		{
			installer.WebsiteName = _settings.WebsiteName;
			installer.ApplicationPath = _settings.ApplicationPath;
			installer.ApplicationPoolName = _settings.ApplicationPoolName;
			installer.VirtualPaths = _settings.VirtualPaths;

			// The checks run in order. A settings type implementing both interfaces takes this
			// branch. If the username is null or empty, no credential is assigned at all.
			if (_settings is IIisApplicationInstallerSettings settings)
			{
				if (!string.IsNullOrEmpty(settings.ApplicationPoolUsername))
				{
					installer.ApplicationPoolCredential = new PSCredential(settings.ApplicationPoolUsername, settings.ApplicationPoolUserPassword);
				}
			}
			else if (_settings is IIisApplicationInstallerSettingsWithPSCredential settingsWithPsCredential)
			{
				installer.ApplicationPoolCredential = settingsWithPsCredential.ApplicationPoolCredential;
			}
			else
			{
				// The four properties above have already been set when this throws, but the
				// exception leaves Build, so the half-filled installer is never returned.
				throw new InvalidOperationException("Credential information is required for the application pool");
			}

			installer.ApplicationPoolIdentityType = _settings.ApplicationPoolIdentityType;
			installer.AnonymousUserName = _settings.AnonymousUserName;
			installer.SslFlagOption = _settings.SslFlagOption;
			installer.Use32BitAppPool = _settings.Use32BitAppPool;
			installer.StartAppPoolAfterModification = _settings.StartAppPoolAfterModification;

			installer.LoadUserProfile = _settings.LoadUserProfile;
			installer.SkipNtfsPermissionSetup = _settings.SkipNtfsPermissionSetup;

			installer.DisableAppPoolRecycle = _settings.DisableAppPoolRecycle;
			installer.AppPoolRecycleTime = _settings.AppPoolRecycleTime;
			installer.ApplicationPoolPrivateMemoryLimitKB = _settings.ApplicationPoolPrivateMemoryLimitKB;
			installer.ApplicationPoolRapidFailProtectionMaxCrashes = _settings.ApplicationPoolRapidFailProtectionMaxCrashes;

			// Entries are appended to the installer's own collection rather than replacing it. A
			// null WebConfigurationSettings would throw a NullReferenceException here.
			foreach (var webConfigurationSetting in _settings.WebConfigurationSettings)
			{
				installer.WebConfigurationSettings.Add(webConfigurationSetting);
			}

			installer.ContentHandler = _settings.ContentHandler;

			installer.Force = _settings.Force;
			installer.DefaultDocuments = _settings.DefaultDocuments;
			installer.BasicAuthPaths = _settings.BasicAuthPaths;
			installer.CustomHeaders = _settings.CustomHeaders;
			installer.AuthenticationSettings = _settings.AuthenticationSettings;

			installer.AllowSubDirConfig = _settings.AllowSubDirConfig;
		}

		/// <summary>
		/// This is an overridable creation hook, so a subclass can supply a different installer
		/// while reusing the copy logic.
		/// </summary>
		internal virtual IisApplicationInstaller CreateInstaller()
		{
			return new IisApplicationInstaller();
		}
	}
}
