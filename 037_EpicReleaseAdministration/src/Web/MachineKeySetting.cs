/*
 * Holds the machine key values a web configuration document should contain and applies them
 * through the document. CheckConfiguration asks the document whether its machine key matches the
 * four stored values and logs the result. SetConfiguration writes the same four values and then
 * commits them. A failure while writing becomes a warning, so the caller gets no exception.
 */
using System;

using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public sealed class MachineKeySetting : AutomationObservableBase, IWebConfigurationSetting<IWebConfigurationDocument>
    {
        public MachineKeySetting(bool generateStaticMachineKeys, string machineDecryptionKey, MachineKeyValidationAlgorithm machineValidationAlgorithm, string machineValidationKey)
        {
            GenerateStaticMachineKeys = generateStaticMachineKeys;
            MachineDecryptionKey = machineDecryptionKey;
            MachineValidationAlgorithm = machineValidationAlgorithm;
            MachineValidationKey = machineValidationKey;
        }
        
        public bool GenerateStaticMachineKeys { get; set; }
        public string MachineDecryptionKey { get; set; }
        public MachineKeyValidationAlgorithm MachineValidationAlgorithm { get; set; }
        public string MachineValidationKey { get; set; }

        /// <summary>
        /// Both members are implemented explicitly, so they can only be called through the
        /// IWebConfigurationSetting interface, not through a MachineKeySetting variable.
        /// </summary>
        bool IWebConfigurationSetting<IWebConfigurationDocument>.CheckConfiguration(IWebConfigurationDocument webConfig)
        {
            bool result = webConfig.CheckMachineKey(GenerateStaticMachineKeys, MachineDecryptionKey, MachineValidationAlgorithm, MachineValidationKey);
            OnVerbose("Machine keys " + (result ? "match" : "do not match") + " expected configuration.");
            return result;
        }

        /// <summary>
        /// This function only makes sense for application web.configs.
        /// </summary>
        void IWebConfigurationSetting<IWebConfigurationDocument>.SetConfiguration(IWebConfigurationDocument webConfig, string applicationName, bool whatIf)
        {
            OnVerbose("Generating machine keys for application");
            
            // When whatIf is true, only the verbose message is logged, and the document is neither
            // changed nor committed.
            if (!whatIf)
            {
                try
                {
                    webConfig.SetMachineKey(GenerateStaticMachineKeys, MachineDecryptionKey, MachineValidationAlgorithm, MachineValidationKey);
                    // Commit runs after SetMachineKey so the new keys are saved. An exception from
                    // either call is caught below, and the method still returns normally.
                    webConfig.Commit();
                }
                catch (Exception ex)
                {
                    OnWarning("Unable to save generated machine keys. Keys will need to be set manually.");
                    OnDebug(ex);
                }
            }
        }
    }
}
