/*
 * Defines the New-ECSMHSWebPackage PowerShell cmdlet, which builds a HyperspaceWebPackage from the
 * bound parameters. The base creation command calls the overrides here, and each override creates
 * its own HyperspaceWebConfigurationSettingCalculator. It passes the cmdlet itself as the settings
 * parameters and wraps the work in a CmdletObserver. CreateDeploymentPackage fills the package's
 * .NET Core settings list first, and SetExtendedPackageProperties later appends diagnostics and
 * locale settings to that same list, but only for .NET Core packages.
 * GetAdditionalWebConfigurationSettings supplies the web.config settings from the same calculator.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Text.RegularExpressions;

using Epic.Release.Administration.Web;
using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.Commands;
using Epic.Release.Deployment.Package;
using Epic.Release.Deployment.Package.Commands;
using Epic.Release.Diagnostics;
using Epic.Release.Extensions;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment.Commands
{
    /// <summary>
    /// The noun and alias constants below feed both this attribute and the alias registered in
    /// OnImport, so renaming the noun changes the command the alias points to.
    /// </summary>
    [Cmdlet(VerbsCommon.New, CmdletNoun, RemotingCapability = RemotingCapability.OwnedByCommand)]
    [OutputType(typeof(HyperspaceWebPackage))]
    public sealed class NewECSMHSWebPackageCommand : DeploymentPackageCreationCommandBase<HyperspaceWebPackage>, IModuleAssemblyInitializer, IHyperspaceWebConfigurationSettingParameters
    {
        private const string CmdletNoun = "ECSMHSWebPackage";
        private const string Alias      = "nehswpkg";

        /// <summary>
        /// Evaluates to "New-ECSMHSWebPackage", the full command name the alias is bound to.
        /// </summary>
        public const string Cmdlet = VerbsCommon.New + "-" + CmdletNoun;

        #region IHyperspaceWebConfigurationSettingParameters Properties

        /// <summary>
        /// Mandatory, and the transformation attribute is configured for a single environment
        /// rather than an array.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, Mandatory = true)]
        [ValidateNotNull]
        [OdbEnvironmentTransformation(IsArray = false)]
        public OdbEnvironment EnvironmentConfiguration { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter DenyStandaloneLoginAccess { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter DenyOAuth2Authorization { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter IsPerimeterServer { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter AllowUrlRewriteRules { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter SetSessionMigrationConfiguration { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter SessionMigrationEnabled { get; set; }

        /// <summary>
        /// Has no validation, so an unbound value stays at 0; it satisfies the interface
        /// implicitly, like LoadBalancerCookieName, SessionStorePipeName and TraceXDirectory.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public int InitialDelayInSeconds { get; set; }

        /// <summary>
        /// Under ECMAScript, \w is ASCII-only, so "SRV_ID-1" passes but "a b" (space) or a
        /// non-ASCII letter is rejected when the parameter is bound.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidatePattern(SessionMigrationConstants.LoadBalancerCookieNameRegex, Options = RegexOptions.ECMAScript)]
        public string LoadBalancerCookieName { get; set; }
        
        /// <summary>
        /// The value must start with one or more "*." labels and end in a top-level label, so
        /// "*.example.com" passes and "example.com" fails; IgnoreCase lets lowercase letters match
        /// the A-Z classes.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidatePattern(SessionMigrationConstants.CertificateNamePatternRegex, Options = RegexOptions.ECMAScript | RegexOptions.IgnoreCase)]
        public string CertificateNamePattern { get; set; }

        /// <summary>
        /// Validation rejects null and empty input, but whitespace-only input passes here and is
        /// then dropped in CreateDeploymentPackage.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string SessionStorePipeName { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter SetSessionsExternalOnly { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter IsNetCorePackage { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public string TraceXDirectory { get; set; }

        /// <summary>
        /// The explicit members convert each SwitchParameter to bool for the interface, which
        /// declares plain booleans.
        /// </summary>
        bool IHyperspaceWebConfigurationSettingParameters.DenyStandaloneLoginAccess =>   DenyStandaloneLoginAccess;
        bool IHyperspaceWebConfigurationSettingParameters.AllowUrlRewriteRules =>        AllowUrlRewriteRules;
        bool IHyperspaceWebConfigurationSettingParameters.SetSessionMigrationConfiguration => SetSessionMigrationConfiguration;
        bool IHyperspaceWebConfigurationSettingParameters.SessionMigrationEnabled =>     SessionMigrationEnabled;
        string IHyperspaceWebConfigurationSettingParameters.CertificateNamePattern =>    CertificateNamePattern;
        bool IHyperspaceWebConfigurationSettingParameters.DenyOAuth2Authorization =>     DenyOAuth2Authorization;
        bool IHyperspaceWebConfigurationSettingParameters.SetSessionsExternalOnly =>     SetSessionsExternalOnly;
        bool IHyperspaceWebConfigurationSettingParameters.IsPerimeterServer =>           IsPerimeterServer;
        bool IHyperspaceWebConfigurationSettingParameters.IsNetCorePackage => IsNetCorePackage;

        /// <summary>
        /// Returns false with a null evaluator when the base command has no calculated installer
        /// version; otherwise it returns a new evaluator built from that version.
        /// </summary>
        bool IHyperspaceWebConfigurationSettingParameters.TryGetAccessSettingsVersionEvaluator(out IAccessSettingsVersionEvaluator accessSettingsVersionEvaluator)
        {
            if (CalculatedPackageInstallerVersion == null)
            {
                accessSettingsVersionEvaluator = null;
                return false;
            }
            accessSettingsVersionEvaluator = new AccessSettingsVersionEvaluator(CalculatedPackageInstallerVersion);
            return true;
        }

        #endregion // IHyperspaceWebConfigurationSettingParameters Properties

        /// <summary>
        /// Runs when the module is imported and registers the short alias for this cmdlet.
        /// </summary>
        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(
                alias: Alias,
                command: Cmdlet);
        }

        protected override HyperspaceWebPackage CreateDeploymentPackage()
        {
            // The .NET Core settings are calculated even for non-.NET Core packages, and they are
            // materialized into a list so SetExtendedPackageProperties can later append to it.
            var o = new HyperspaceWebPackage()
            {
                EnvironmentConfiguration = EnvironmentConfiguration,
                IsNetCorePackage = IsNetCorePackage,
                NetCoreApplicationSettings = GetApplicationConfigurationSettings().ToList(),
            };
            
            // Only a non-blank pipe name is copied, so otherwise the package keeps whatever value
            // it has by default.
            if (string.IsNullOrWhiteSpace(SessionStorePipeName) == false)
            {
                o.SessionStorePipeName = SessionStorePipeName;
            }
            return o;
        }

        protected override void SetExtendedPackageProperties(HyperspaceWebPackage package)
        {
            // Only do this on NetCore packages
            if (!IsNetCorePackage)
            {
                return;
            }

            // Only the first web application is consulted; with none, the user name passed on
            // below is null.
            var myWebApp = base.WebApplication.FirstOrDefault();
            var customLocationUserName = myWebApp?.ApplicationPoolCredential?.UserName;
            var settingCalculator = new HyperspaceWebConfigurationSettingCalculator(this);
            using (new CmdletObserver(this, settingCalculator))
            {
                // Diagnostics settings are appended before locale settings, so they come first in
                // the package's settings list.
                foreach (var setting in settingCalculator.GetEpicWebDiagnosticsSettings(TraceXDirectory, customLocationUserName, package, new TraceLogDirectoryHelper()))
                {
                    package.NetCoreApplicationSettings.Add(setting);
                }

                foreach (var setting in settingCalculator.GetLocaleSettings(package))
                {
                    package.NetCoreApplicationSettings.Add(setting);
                }
            }
        }

        /// <summary>
        /// Disposing the observer at the end of the using block detaches it, so the settings are
        /// eagerly loaded before returning.
        /// </summary>
        private IEnumerable<IWebConfigurationSetting<IXmlConfigurationDocument>> GetApplicationConfigurationSettings()
        {
            var settingCalculator = new HyperspaceWebConfigurationSettingCalculator(this);
            using (new CmdletObserver(this, settingCalculator))
            {
                return settingCalculator.GetNetCoreApplicationSettings().EagerLoad();
            }
        }

        /// <summary>
        /// Gets any additional configuration settings
        /// that are applicable to all Hyperspace Web packages.
        /// </summary>
        /// <param name="webApplicationId">
        /// The ID of the web application to which
        /// these settings should be applied.
        /// </param>
        /// <returns>
        /// The settings to apply to all Hyperspace Web packages.
        /// </returns>
        protected override IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetAdditionalWebConfigurationSettings(string webApplicationId)
        {
            // Follows the same pattern as GetApplicationConfigurationSettings, and ignores
            // webApplicationId.
            var settingCalculator = new HyperspaceWebConfigurationSettingCalculator(this);
            using (new CmdletObserver(this, settingCalculator))
            {
                return settingCalculator.GetWebConfigurationSettings().EagerLoad();
            }
        }
    }
}
