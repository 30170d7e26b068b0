/*
 * Reads Interconnect registry values: the bound settings go to InterconnectRegistrySetting, which
 * reads and decrypts each value, and the cmdlet writes back the resulting collection. Failures for
 * individual settings are reported inside that object, so only settings read without error appear
 * in the output.
 */
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet(CmdletVerb, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class GetEcsmInterconnectRegistrySettingCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "Get";
        private const string CmdletNoun = "EcsmInterconnectRegistrySetting";
        private const string Alias = "gtICReg";
        public static string CommandName => String.Join("-", CmdletVerb, CmdletNoun);

        [Parameter(Mandatory = true)]
        [ValidateNotNull]
        [RegistrySettingTransformation]
        public RegistrySetting[] RegistrySetting { get; set; }

        protected override void ProcessRecord()
        {
            try
            {
                var interconnectRegistrySetting = new InterconnectRegistrySetting(RegistrySetting);
                IReadOnlyCollection<RegistrySetting> registryResponses;
                // The read runs inside a CmdletObserver scope built over this cmdlet and the
                // observable object, and that scope ends before any output is written.
                using (new CmdletObserver(this, interconnectRegistrySetting))
                {
                    registryResponses = interconnectRegistrySetting.GetRegistryValues();
                }

                // WriteObject without the enumerate flag sends the whole collection down the
                // pipeline as one object, not one item per setting.
                this.WriteObject(registryResponses);
            }
            catch (Exception ex)
            {
                this.WriteError(ex.GetRegistrySettingsCmdletProcessingError(CommandName).Translate());
                this.WriteDebug(ex.StackTrace);
            }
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
