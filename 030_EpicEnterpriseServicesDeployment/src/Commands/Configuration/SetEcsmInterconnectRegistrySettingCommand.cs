/*
 * Writes encrypted Interconnect registry values. After a ShouldProcess check, the bound settings
 * go to InterconnectRegistrySetting.SetRegistryValues inside a CmdletObserver scope. Per-setting
 * problems are reported by that object, so the catch here only sees failures such as constructing
 * it or the confirmation call.
 */
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using System;
using System.Management.Automation;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet(CmdletVerb, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class SetEcsmInterconnectRegistrySettingCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "Set";
        private const string CmdletNoun = "EcsmInterconnectRegistrySetting";
        private const string Alias = "sticreg";
        public static string CommandName => String.Join("-", CmdletVerb, CmdletNoun);

        [Parameter(Mandatory = true)]
        [ValidateNotNull]
        [RegistrySettingTransformation]
        public RegistrySetting[] RegistrySetting { get; set; }

        protected override void ProcessRecord()
        {
            try
            {
                // A false result ends the record with nothing written; when whatIf comes back
                // true, SetRegistryValues only emits its verbose and null-data messages and leaves
                // the registry untouched.
                bool shouldProcess = ShouldProcess(out bool whatIf);
                if (!shouldProcess)
                {
                    return;
                }

                var interconnectRegistrySetting = new InterconnectRegistrySetting(RegistrySetting);
                using (new CmdletObserver(this, interconnectRegistrySetting))
                {
                    interconnectRegistrySetting.SetRegistryValues(whatIf);
                }
            }
            catch (Exception ex)
            {
                this.WriteError(ex.GetRegistrySettingsCmdletProcessingError(CommandName).Translate());
                this.WriteDebug(ex.StackTrace);
            }
        }

        /// <summary>
        /// Virtual, so a derived type can override both the confirmation decision and the whatIf
        /// result.
        /// </summary>
        internal virtual bool ShouldProcess(out bool whatIf)
        {
            return PowerShellHelper.ShouldProcessOrSimulate(
                this,
                processingTarget: "Set registry settings",
                captionForProcessing: "Set registry settings?",
                resourceForProcessing: "Registry",
                shouldSimulate: out whatIf);
        }
        /// <summary>
        /// Required to create alias when module is imported
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
    }
}
