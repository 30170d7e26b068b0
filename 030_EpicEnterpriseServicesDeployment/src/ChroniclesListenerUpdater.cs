using System;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Diagnostics;
using Microsoft.Win32;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// Saves the Chronicles listener's configuration ID under the instance's registry key.
    /// </summary>
    internal class ChroniclesListenerUpdater : AutomationObservableBase
    {
        internal const string ConfigurationIdValueName = "ChroniclesConfigurationId";

        internal void Update(string instanceName, int configurationId)
        {
            RegistryKeyLocator locator = RegistryHelper.GetInstanceRegistryKeyLocator(instanceName);
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(locator.Hive, locator.View))
            using (RegistryKey instanceKey = baseKey.CreateSubKey(locator.KeyPath))
            {
                instanceKey.SetValue(ConfigurationIdValueName, configurationId, RegistryValueKind.DWord);
            }

            OnVerbose($"Saved Chronicles configuration ID {configurationId} for {instanceName}");
        }
    }
}
