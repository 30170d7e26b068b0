/*
 * Exposes the deployment switches, session-migration values and trace directory as a read-only
 * view. The cmdlet implements this view and passes itself to the setting calculator.
 */
namespace DorroRio.Shell.Deployment
{
    public interface IHyperspaceWebConfigurationSettingParameters
    {
        bool DenyStandaloneLoginAccess { get; }
        bool DenyOAuth2Authorization { get; }
        bool SetSessionsExternalOnly { get; }
        bool AllowUrlRewriteRules { get; }
        bool SetSessionMigrationConfiguration { get; }
        bool SessionMigrationEnabled { get; }
        int InitialDelayInSeconds { get; }
        string LoadBalancerCookieName { get; }
        string CertificateNamePattern { get; }
        string SessionStorePipeName { get; }
        bool IsPerimeterServer { get; }
        bool IsNetCorePackage { get; }
        /// <summary>
        /// This is the only member with a setter.
        /// </summary>
        string TraceXDirectory { get; set; }
        /// <summary>
        /// Returns false when no installer version is known to build an evaluator from.
        /// </summary>
        bool TryGetAccessSettingsVersionEvaluator(out IAccessSettingsVersionEvaluator accessSettingsVersionEvaluator);
    }
}
