/*
 * Builds the configuration settings to write into a web application's configuration documents. It
 * picks either a classic web-config set or a .NET Core XML set, based on the package type in the
 * parameters. On the classic path, a version evaluator gates the access-related settings: a
 * feature the target version lacks is skipped with a verbose message rather than an error. Nearly
 * every generator is a lazy iterator, so parameters are read and messages raised only when the
 * caller enumerates, and again on each re-enumeration. Diagnostics and locale settings come from
 * separate public methods that take the package directly.
 */
namespace DorroRio.Shell.Deployment
{
    using System;
    using System.Collections.Generic;
    using DorroRio.Shell.Deployment.KnowledgebaseEx;
    using Epic.Release.Administration.Web;
    using Epic.Release.Deployment.Package;
    using Epic.Release.Diagnostics;
    using Epic.Release.Extensions;
    using Epic.Release.Xml;

    /// <summary>
    /// Inherits OnVerbose and OnWarning from its base, so skipped or conflicting requests are
    /// reported to observers while the sequences are being enumerated.
    /// </summary>
    internal class HyperspaceWebConfigurationSettingCalculator: AutomationObservableBase {
        /// <summary>
        /// Rejects null here so every generator below can read Parameters without checks.
        /// </summary>
        public HyperspaceWebConfigurationSettingCalculator(IHyperspaceWebConfigurationSettingParameters parameters) {
            Parameters = parameters ?? throw new ArgumentNullException(nameof(parameters));
        }

        internal IHyperspaceWebConfigurationSettingParameters Parameters {
            get;
        }

        /// <summary>
        /// Yields nothing for .NET Core packages. When no version evaluator can be obtained, the
        /// external-mode and access settings are silently omitted, while the shadow-copy, session
        /// migration and session store settings are still produced.
        /// </summary>
        public IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetWebConfigurationSettings() {
            if (!Parameters.IsNetCorePackage) {
                yield return new DisableShadowCopyAssembliesSetting();
                if(Parameters.TryGetAccessSettingsVersionEvaluator(out var accessSettings)) {
                    foreach (var setting in GetExternalModeSetting<IWebConfigurationDocument>(accessSettings)) {
                        yield return setting;
                    }

                    foreach (var setting in GetAccessModifierSettings(accessSettings)) {
                        yield return setting;
                    }
                }

                foreach (var sessionMigrationSetting in GetSessionMigrationSettings<IWebConfigurationDocument>()) {
                    yield return sessionMigrationSetting;
                }

                foreach (var sessionStoreSetting in GetSessionStoreSettings()) {
                    yield return sessionStoreSetting;
                }
            }
        }

        /// <summary>
        /// The counterpart of the classic path, for .NET Core packages only. No version checks are
        /// made, so the external-only, login and OAuth2 settings are always emitted with whatever
        /// values were requested.
        /// </summary>
        public IEnumerable<IWebConfigurationSetting<IXmlConfigurationDocument>> GetNetCoreApplicationSettings() {
            if (!Parameters.IsNetCorePackage) {
                yield break;
            }

            yield return new IsExternalOnlySetting<IXmlConfigurationDocument>(Parameters.SetSessionsExternalOnly);

            yield return new AllowHyperspaceWebLoginSetting<IXmlConfigurationDocument>(!Parameters.DenyStandaloneLoginAccess);
            yield return new AllowOAuth2AuthorizationSetting<IXmlConfigurationDocument>(!Parameters.DenyOAuth2Authorization);

            // Perimeter mode takes effect only when direct login is allowed and OAuth2 is denied.
            // For example, DenyStandaloneLoginAccess=false with DenyOAuth2Authorization=true
            // writes true, while DenyOAuth2Authorization=false logs a message and writes false. A
            // non-perimeter server writes false explicitly instead of omitting the setting.
            if (Parameters.IsPerimeterServer) {
                if (Parameters.DenyStandaloneLoginAccess) {
                    LogPerimeterAuthRequestedButStandaloneNotEnabled();
                }

                if (!Parameters.DenyOAuth2Authorization) {
                    LogPerimeterAuthRequestedButOAuth2NotDisabled();
                }

                yield return new IsPerimeterServerSetting<IXmlConfigurationDocument>(!Parameters.DenyStandaloneLoginAccess && Parameters.DenyOAuth2Authorization);
            } else {
                yield return new IsPerimeterServerSetting<IXmlConfigurationDocument>(false);
            }

            foreach (var sessionMigrationSetting in GetSessionMigrationSettings<IXmlConfigurationDocument>()) {
                yield return sessionMigrationSetting;
            }

            foreach (var sessionStoreSetting in GetNetCoreSessionStoreSettings()) {
                yield return sessionStoreSetting;
            }
        }

        private void LogPerimeterAuthRequestedButStandaloneNotEnabled() {
            OnVerbose("Perimeter Authentication functionality was requested to be enabled in this application, but that functionality is not available if direct login access is denied.");
        }

        private void LogPerimeterAuthRequestedButOAuth2NotDisabled() {
            OnVerbose("Perimeter Authentication functionality was requested to be enabled in this application, but that functionality is not available if OAuth2 authorization functionality is allowed.");
        }

        /// <summary>
        /// When the version supports it, the setting is emitted with the requested value, even
        /// false. Otherwise nothing is emitted, and a message is logged only if true was requested.
        /// </summary>
        private IEnumerable<IWebConfigurationSetting<T>> GetExternalModeSetting<T>(IAccessSettingsVersionEvaluator accessSettings) where T : IXmlConfigurationDocument {
            if (accessSettings.IsExternalOnlySettingSupported) {
                yield return new IsExternalOnlySetting<T>(Parameters.SetSessionsExternalOnly);
                yield break;
            }
            if (Parameters.SetSessionsExternalOnly) {
                OnVerbose($"The External only setting was requested, but it is not available until {StandaloneLoginAccessConstants.MinimumExternalOnlyVersion.ToDescription()}. This setting will be ignored.");
            }
        }

        /// <summary>
        /// This method is not an iterator, so its messages fire as soon as it is called. It chooses
        /// one of four results: empty when standalone access is unsupported, the current settings
        /// when they are supported, the legacy deny set when anything is denied, and otherwise the
        /// legacy allow set.
        /// </summary>
        private IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetAccessModifierSettings(IAccessSettingsVersionEvaluator accessSettings) {
            // This message is independent of the branches below. When OAuth2 is unavailable, the
            // denial also drops out of the legacy condition, so it really is ignored.
            if (Parameters.DenyOAuth2Authorization && !accessSettings.IsOAuth2LoginAvailable) {
                OnVerbose($"OAuth2 authorization functionality was requested to be denied in this application, but that functionality is not available until {StandaloneLoginAccessConstants.MinimumOAuth2MajorVersion.ToDescription()}. This setting will be ignored.");
            }

            if (!accessSettings.IsStandaloneAccessSupported) {
                if (Parameters.DenyStandaloneLoginAccess) {
                    OnVerbose($"Direct login access was requested to be denied in this application, but that functionality is not available until {StandaloneLoginAccessConstants.MinimumStandaloneVersion.ToDescription()}. This setting will be ignored.");
                }
                return Array.Empty<IWebConfigurationSetting<IWebConfigurationDocument>>();
            }

            if (accessSettings.AreLoginAccessSettingsSupported) {
                return GetCurrentVersionAccessLimitingSettings(accessSettings);
            } else if(Parameters.DenyStandaloneLoginAccess || (accessSettings.IsOAuth2LoginAvailable && Parameters.DenyOAuth2Authorization)) {
                return GetDeniedStandaloneLegacySettings(accessSettings);
            }
            return GetAllowStandaloneLegacySettings();
        }

        /// <summary>
        /// The OAuth2 setting is written only when the version offers OAuth2 login.
        /// </summary>
        private IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetCurrentVersionAccessLimitingSettings(IAccessSettingsVersionEvaluator accessSettings) {
            yield return new AllowHyperspaceWebLoginSetting<IWebConfigurationDocument>(!Parameters.DenyStandaloneLoginAccess);
            if (accessSettings.IsOAuth2LoginAvailable) {
                yield return new AllowOAuth2AuthorizationSetting<IWebConfigurationDocument>(!Parameters.DenyOAuth2Authorization);
            }

            // The perimeter rule here matches the .NET Core path, but the evaluator must also
            // report perimeter support.
            if (accessSettings.IsPerimeterServerAvailable) {
                if (Parameters.IsPerimeterServer) {
                    if (Parameters.DenyStandaloneLoginAccess) {
                        LogPerimeterAuthRequestedButStandaloneNotEnabled();
                    }

                    if (!Parameters.DenyOAuth2Authorization) {
                        LogPerimeterAuthRequestedButOAuth2NotDisabled();
                    }

                    yield return new IsPerimeterServerSetting<IWebConfigurationDocument>(!Parameters.DenyStandaloneLoginAccess && Parameters.DenyOAuth2Authorization);
                } else {
                    yield return new IsPerimeterServerSetting<IWebConfigurationDocument>(false);
                }
            } else if (Parameters.IsPerimeterServer) {
                OnVerbose($"Perimeter Authentication functionality was requested to be enabled in this application, but that functionality is not available until {StandaloneLoginAccessConstants.MinimumPerimeterServerVersion.ToDescription()}. This setting will be ignored.");
            }

            // When the evaluator forces it, the legacy allow pair is emitted after the current
            // settings.
            if (accessSettings.ForceDisableLegacySettings) {
                foreach (var setting in GetAllowStandaloneLegacySettings()) {
                    yield return setting;
                }
            }
        }

        /// <summary>
        /// The legacy denial covers direct login and OAuth2 together, so a warning is raised first
        /// if the caller asked to deny only one of them.
        /// </summary>
        private IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetDeniedStandaloneLegacySettings(IAccessSettingsVersionEvaluator accessSettings) {
            LogWarningIfBlockingMoreThanRequested(accessSettings);
            yield return new DeniedStandaloneLoginAccessSetting();
            // The blocking rewrite rule is written only when URL rewrite rules are permitted;
            // otherwise the allow rule is written in its place.
            if (Parameters.AllowUrlRewriteRules) {
                yield return new BlockStandaloneLoginRewriteRuleSetting();
            } else {
                yield return new AllowStandaloneLoginRewriteRuleSetting();
            }
        }

        private void LogWarningIfBlockingMoreThanRequested(IAccessSettingsVersionEvaluator accessSettings) {
            // This warns only when OAuth2 exists and the two requests differ. For example,
            // DenyStandaloneLoginAccess=true with DenyOAuth2Authorization=false warns, because
            // both methods will be blocked.
            if (accessSettings.IsOAuth2LoginAvailable && Parameters.DenyStandaloneLoginAccess != Parameters.DenyOAuth2Authorization) {
                OnWarning(new HSWebCfgBlockDirectLoginNandOAuth2WarningData(this));
            }
        }

        /// <summary>
        /// Static because this pair never depends on the parameters.
        /// </summary>
        private static IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetAllowStandaloneLegacySettings() {
            yield return new AllowedStandaloneLoginAccessSetting();
            yield return new AllowStandaloneLoginRewriteRuleSetting();
        }

        private IEnumerable<IWebConfigurationSetting<IWebConfigurationDocument>> GetSessionStoreSettings() {
            // A null, empty or whitespace pipe name yields no setting.
            if (!string.IsNullOrWhiteSpace(Parameters.SessionStorePipeName)) {
                yield return new EpicSessionProviderPipeNameSetting<IWebConfigurationDocument>(Parameters.SessionStorePipeName);
            }
        }

        private IEnumerable<IWebConfigurationSetting<IXmlConfigurationDocument>> GetNetCoreSessionStoreSettings() {
            if (!string.IsNullOrWhiteSpace(Parameters.SessionStorePipeName)) {
                // Identical to the classic variant, except that it passes true as an extra
                // constructor argument.
                yield return new EpicSessionProviderPipeNameSetting<IXmlConfigurationDocument>(Parameters.SessionStorePipeName, true);
            }
        }

        /// <summary>
        /// Generic so both document types can share it. The four migration values are passed
        /// through unvalidated whenever SetSessionMigrationConfiguration is set.
        /// </summary>
        private IEnumerable<IWebConfigurationSetting<T>> GetSessionMigrationSettings<T>() where T : IXmlConfigurationDocument {
            if (Parameters.SetSessionMigrationConfiguration) {
                yield return new SessionMigrationSetting<T>(Parameters.SessionMigrationEnabled, Parameters.InitialDelayInSeconds, Parameters.LoadBalancerCookieName, Parameters.CertificateNamePattern);
            }
        }

        public IEnumerable<IWebConfigurationSetting<IXmlConfigurationDocument>> GetEpicWebDiagnosticsSettings(string traceXDirectory, string applicationPoolUserName, DeploymentPackage package, ITraceLogDirectoryHelper helper) {
            // A blank directory yields nothing and never calls the helper.
            if (!string.IsNullOrWhiteSpace(traceXDirectory)) {
                var expandedTraceLogPath = helper.FormatTraceLogDirectoryPath(traceXDirectory, package);
                // Side effect: the expanded path is stored on the package, but only when this
                // sequence is enumerated and the package is of this subtype.
                if (package is HyperspaceWebPackage hyperspaceWebPackage)
                    hyperspaceWebPackage.TraceLogDirectoryPath = expandedTraceLogPath;
                yield return new WebConfigurationEpicWebDiagnostics<IXmlConfigurationDocument>(expandedTraceLogPath, applicationPoolUserName);
            }
        }

        public IEnumerable<IWebConfigurationSetting<IXmlConfigurationDocument>> GetLocaleSettings(DeploymentPackage package) {
            // Read on enumeration. A blank locale yields no setting.
            var locale = package.AggregatePackageInfo.CoreInfo.Locale;
            if (!string.IsNullOrWhiteSpace(locale)) {
                yield return new LocaleSetting(locale);

            }
        }
    }
}
