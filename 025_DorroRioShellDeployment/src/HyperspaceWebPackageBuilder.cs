/*
 * Builds HyperspaceWebPackage objects by overriding the base package builder's hooks.
 * CreatePackageObject copies the environment, pipe name and .NET Core flag, and fills
 * NetCoreApplicationSettings from HyperspaceWebConfigurationSettingCalculator.
 * GetAdditionalWebConfigurationSettings supplies web.config settings from the same kind of
 * calculator. For .NET Core packages only, SetExtendedPackageProperties appends diagnostics and
 * then locale settings to the NetCoreApplicationSettings list created in CreatePackageObject.
 */
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Deployment.Package;
using Epic.Release.Diagnostics;
using Epic.Release.Extensions;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
	public class HyperspaceWebPackageBuilder:DeploymentPackageBuilderBase<IHyperspaceWebPackageConfiguration, HyperspaceWebPackage>
	{
		public HyperspaceWebPackageBuilder(IDownloadHelper downloadHelper)
		: base(downloadHelper)
		{
		}

		protected override HyperspaceWebPackage CreatePackageObject(IHyperspaceWebPackageConfiguration configuration)
		{
			return new HyperspaceWebPackage
			{
				EnvironmentConfiguration = configuration.EnvironmentConfiguration,
				SessionStorePipeName = configuration.SessionStorePipeName,
				IsNetCorePackage = configuration.IsNetCorePackage,
				NetCoreApplicationSettings = GetApplicationConfigurationSettings(configuration)
											.ToList()
			};
		}

		private IEnumerable<IWebConfigurationSetting<IXmlConfigurationDocument>> GetApplicationConfigurationSettings(
			IHyperspaceWebPackageConfiguration configuration)
		{
			var hyperspaceWebConfigurationSettingCalculator =
				new HyperspaceWebConfigurationSettingCalculator(configuration);
			// EagerLoad is called inside the using block so the calculator does its work while the
			// RethrowErrorsObserver is attached.
			using (new RethrowErrorsObserver(hyperspaceWebConfigurationSettingCalculator))
				return hyperspaceWebConfigurationSettingCalculator.GetNetCoreApplicationSettings().EagerLoad();
		}

		protected override IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetAdditionalWebConfigurationSettings(
			IHyperspaceWebPackageConfiguration configuration, string webApplicationId)
		{
			var hyperspaceWebConfigurationSettingCalculator = new HyperspaceWebConfigurationSettingCalculator(configuration);
			using (new RethrowErrorsObserver(hyperspaceWebConfigurationSettingCalculator))
				return hyperspaceWebConfigurationSettingCalculator.GetWebConfigurationSettings().EagerLoad();
		}

		protected override void SetExtendedPackageProperties(IHyperspaceWebPackageConfiguration configuration,
			HyperspaceWebPackage package)
		{

			if (!configuration.IsNetCorePackage)
				return;

			// The identity stays empty when the configuration is not a
			// HyperspaceWebPackageConfiguration or has no web applications. Otherwise only the
			// first application's pool username is used.
			var identity = string.Empty;
			var config = configuration as HyperspaceWebPackageConfiguration;
			if (config != null)
			{
				var webConfiguration = config.WebApplications.FirstOrDefault();
				if (webConfiguration != null)
					identity = webConfiguration.ApplicationPoolUsername;
			}

			var calc = new HyperspaceWebConfigurationSettingCalculator(configuration);
			// Diagnostics settings are appended before locale settings, after whatever
			// CreatePackageObject already placed in the list.
			foreach (var diagnosticsSetting in calc.GetEpicWebDiagnosticsSettings(
				configuration.TraceXDirectory, identity, package, new TraceLogDirectoryHelper()))
			{
				package.NetCoreApplicationSettings.Add(diagnosticsSetting);
			}

			foreach (var locale in calc.GetLocaleSettings(package))
			{
				package.NetCoreApplicationSettings.Add(locale);
			}
		}
	}
}
