/*
 * Makes sure an instance's Ecf.config holds the expected workstation identity settings, and writes
 * the file only when something changed. CheckAndUpdate loads the existing config through a
 * ConfigurationHelper, or starts from a new EcfXmlConfig when the file is missing, which already
 * counts as a change. It then compares the UseComputerName flag and, if needed, the workstation ID
 * text against the expected values. Each return path ends in SaveChangesIfNeeded, so whether to
 * write is decided by one flag that the steps only ever turn on.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Epic.Release.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class EcfConfigFileHelper : Release.Diagnostics.AutomationObservableBase
    {
        private readonly string _instanceRootPath;

        [ExcludeFromCodeCoverage]
        public EcfConfigFileHelper(string instanceRootPath)
        {
            _instanceRootPath = instanceRootPath ?? throw new ArgumentNullException(nameof(instanceRootPath));
        }

        public void CheckAndUpdate(WorkstationInformation expectedWorkstationInformation)
        {
            if (expectedWorkstationInformation == null)
            {
                throw new ArgumentNullException(nameof(expectedWorkstationInformation));
            }

            // This path is used only for the existence check and the log text; loading and saving
            // go through the helper, which is given the root folder and the file name separately.
            var pathToConfigFile = FileSystemOperations.CombinePath(_instanceRootPath, @"Web\App_Data\Config", "Ecf.config");

            var helper = new ConfigurationHelper<EcfXmlConfig>(_instanceRootPath, "Ecf.config");

            bool shouldSaveChanges;
            var ecfXmlConfig = GetEcfXmlConfig(pathToConfigFile, helper, out shouldSaveChanges);

            // When both sides use the computer name, the ID text is not compared at all; a file
            // that was missing is still written, because shouldSaveChanges came back true.
            if (expectedWorkstationInformation.UseComputerName && ecfXmlConfig.ApplicationConnectionConfiguration.WorkstationId.UseComputerName)
            {
                OnVerbose($"The existing configuration matches the expected configuration of {nameof(expectedWorkstationInformation.UseComputerName)} set to {expectedWorkstationInformation.UseComputerName}");
                SaveChangesIfNeeded(pathToConfigFile, helper, ecfXmlConfig, shouldSaveChanges);
                return;
            }

            // Reaching here with either flag true means the two flags differ, because both true
            // returned above. Expected true with existing false switches to the computer name;
            // expected false with existing true turns it off and goes on to set the explicit ID.
            if (expectedWorkstationInformation.UseComputerName || ecfXmlConfig.ApplicationConnectionConfiguration.WorkstationId.UseComputerName)
            {
                OnVerbose($"The existing configuration has {nameof(expectedWorkstationInformation.UseComputerName)} set to {ecfXmlConfig.ApplicationConnectionConfiguration.WorkstationId.UseComputerName}, but it is expected to be {expectedWorkstationInformation.UseComputerName}");
                OnVerbose($"Updating {nameof(expectedWorkstationInformation.UseComputerName)} to {expectedWorkstationInformation.UseComputerName}");
                ecfXmlConfig.ApplicationConnectionConfiguration.WorkstationId.UseComputerName = expectedWorkstationInformation.UseComputerName;
                if (expectedWorkstationInformation.UseComputerName)
                {
                    // Clears the explicit ID so no old value is left beside the computer-name
                    // setting, then always saves and skips the ID comparison.
                    ecfXmlConfig.ApplicationConnectionConfiguration.WorkstationId.Text = string.Empty;
                    SaveChangesIfNeeded(pathToConfigFile, helper, ecfXmlConfig, true);
                    return;
                }

                // Turning the computer name off is itself a change, so the file is written even if
                // the ID text already matches.
                shouldSaveChanges = true;
            }

            // The static object.Equals counts two nulls as equal, so an expected null ID against
            // an existing null Text is no change; expected "WS1" against "WS2" replaces the text
            // and marks the file dirty.
            if (!Equals(expectedWorkstationInformation.WorkstationId, ecfXmlConfig.ApplicationConnectionConfiguration.WorkstationId.Text))
            {
                OnVerbose("The existing configuration has the workstation ID set to " + ecfXmlConfig.ApplicationConnectionConfiguration.WorkstationId.Text + ", but it is expected to be " + expectedWorkstationInformation.WorkstationId);
                OnVerbose("Updating WorkstationId to " + expectedWorkstationInformation.WorkstationId);
                ecfXmlConfig.ApplicationConnectionConfiguration.WorkstationId.Text = expectedWorkstationInformation.WorkstationId;
                shouldSaveChanges = true;
            }

            if (!shouldSaveChanges)
            {
                OnVerbose($"The existing configuration matches the expected configuration of {nameof(expectedWorkstationInformation.UseComputerName)} set to {expectedWorkstationInformation.UseComputerName} and workstation ID set to {expectedWorkstationInformation.WorkstationId}");
            }

            SaveChangesIfNeeded(pathToConfigFile, helper, ecfXmlConfig, shouldSaveChanges);
        }

        /// <summary>
        /// Writes through the helper only when the flag is set, logging before and after; with the
        /// flag false nothing is touched.
        /// </summary>
        private void SaveChangesIfNeeded(string pathToConfigFile, ConfigurationHelper<EcfXmlConfig> configurationHelper, EcfXmlConfig ecfXmlConfig, bool shouldSaveChanges)
        {
            if (shouldSaveChanges)
            {
                OnDebug("Saving changes to '" + pathToConfigFile + "'");
                configurationHelper.Save(ecfXmlConfig);
                OnVerbose("Saved changes to '" + pathToConfigFile + "'");
            }
        }

        /// <summary>
        /// A missing file yields a default EcfXmlConfig with shouldSaveChanges true, so it is
        /// created even when no setting differs; an existing file is loaded with the flag false.
        /// </summary>
        private EcfXmlConfig GetEcfXmlConfig(string pathToConfigFile, ConfigurationHelper<EcfXmlConfig> configurationHelper,
            out bool shouldSaveChanges)
        {
            EcfXmlConfig ecfXmlConfig;

            if (!File.Exists(pathToConfigFile))
            {
                OnVerbose("Did not find configuration file at '" + pathToConfigFile + "'");
                OnDebug("Creating new configuration");
                ecfXmlConfig = new EcfXmlConfig();
                shouldSaveChanges = true;
            }
            else
            {
                OnDebug("Loading the existing configuration from '" + pathToConfigFile + "'");
                ecfXmlConfig = configurationHelper.Load();
                shouldSaveChanges = false;
            }

            return ecfXmlConfig;
        }
    }
}
