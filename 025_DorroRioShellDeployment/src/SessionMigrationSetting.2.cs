using Epic.Release.Administration.Web;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using System;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Encapsulates application settings related to session migration
    /// </summary>
    internal class SessionMigrationSetting : AutomationObservableBase, IWebConfigurationSetting
    {
        /// <summary>
        /// Instantiate a new instance of <see cref="SessionMigrationSetting"/>
        /// </summary>
        public SessionMigrationSetting(bool sessionMigrationEnabled, int initialDelayInSeconds, string loadBalancerCookieName)
        {
            // The properties stay settable after construction. The check and set methods use
            // whatever values are current when they are called.
            SessionMigrationEnabled = sessionMigrationEnabled;
            InitialDelayInSeconds = initialDelayInSeconds;
            LoadBalancerCookieName = loadBalancerCookieName;
        }

        /// <summary>
        /// Gets or sets whether session migration is enabled
        /// </summary>
        public bool SessionMigrationEnabled { get; set; }

        /// <summary>
        /// Gets or sets the value in seconds to be used for the session migration delay
        /// </summary>
        public int InitialDelayInSeconds { get; set; }

        /// <summary>
        /// Gets or sets the name of the load balancer cookie to be used for session migration
        /// </summary>
        public string LoadBalancerCookieName { get; set; }

        /// <summary>
        /// Check if the session migration configuration is up-to-date
        /// </summary>
        /// <param name="webConfig">Web config</param>
        /// <returns><c>true</c> if session migration configuration is up-to-date; otherwise <c>false</c></returns>
        public bool CheckConfiguration(IWebConfigurationDocument webConfig)
        {
            if (webConfig == null)
            {
                throw new ArgumentNullException("webConfig");
            }

            // A missing Enabled attribute, or one that is not "true" or "false" in any case,
            // always forces a rewrite, even when migration is meant to be disabled.
            if (!bool.TryParse(webConfig.GetElementAttribute("/configuration/epic.sessionMigration", "Enabled"), out bool isSessionMigrationEnabled))
            {
                // The Enabled attribute is missing or invalid, so this is not up-to-date
                return false;
            }

            // If both are disabled, no need to check any other values since they are ignored.
            if (!isSessionMigrationEnabled && !SessionMigrationEnabled)
            {
                // When both the config and this setting are disabled, a stale InitialDelay or
                // cookie name does not trigger a rewrite.
                return true;
            }

            // A missing or non-integer InitialDelay counts as out of date whenever either side is
            // enabled.
            if (!int.TryParse(webConfig.GetElementAttribute("/configuration/epic.sessionMigration", "InitialDelay"), out int initialDelay))
            {
                // We should always have an InitialDelay specified, so this is not already up-to-date
                return false;
            }

            string loadBalancerCookieName = webConfig.GetElementAttribute("/configuration/epic.sessionMigration", "LoadBalancerCookieName");

            // Check that all values match
            bool isUpToDate =
                (isSessionMigrationEnabled == SessionMigrationEnabled)
                && (initialDelay == this.InitialDelayInSeconds)
                && EqualityHelper.AreStringsEqual(StringComparer.Ordinal, loadBalancerCookieName, LoadBalancerCookieName, true);

            if (isUpToDate)
            {
                OnVerbose("Session migration configuration settings are up-to-date.");
                return isUpToDate;
            }
            else
            {
                OnVerbose("Session migration configuration is not up-to-date with the most recent settings.");
                return isUpToDate;
            }
        }

        /// <summary>
        /// Set the session migration configuration in web.config
        /// </summary>
        /// <param name="webConfig">Web config</param>
        /// <param name="applicationName">Application name</param>
        /// <param name="whatIf">True if actions should be simulated only</param>
        public void SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
        {
            // Under whatIf this method does nothing at all: no check, no log and no write.
            if (!whatIf)
            {
                // Do not update config if it is already up-to-date.
                if (this.CheckConfiguration(webConfig))
                {
                    // The "already up-to-date" message appears only when migration is enabled, so
                    // disabled deployments stay quiet.
                    if (this.SessionMigrationEnabled)
                    {
                        OnDebug("Attempted to set session migration configuration, but configuration is already up-to-date.");
                    }
                    return;
                }

                // The section may not exist yet, because a missing element is one way the Enabled
                // check above fails.
                webConfig.EnsureConfigSection("/configuration/epic.sessionMigration");

                OnDebug("Setting session migration configuration.");

                // bool.ToString writes "True" or "False", which the bool.TryParse in
                // CheckConfiguration reads back. All three attributes are rewritten together
                // before the single commit.
                webConfig.SetElementAttribute("/configuration/epic.sessionMigration", "Enabled", this.SessionMigrationEnabled.ToString());
                webConfig.SetElementAttribute("/configuration/epic.sessionMigration", "LoadBalancerCookieName", this.LoadBalancerCookieName);
                webConfig.SetElementAttribute("/configuration/epic.sessionMigration", "InitialDelay", this.InitialDelayInSeconds.ToString());

                webConfig.Commit();
            }
        }
    }
}
