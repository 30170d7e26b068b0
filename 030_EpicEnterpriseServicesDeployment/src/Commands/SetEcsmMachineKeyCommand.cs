/*
 * Sets the machine decryption and validation keys of the root web configuration from two hex
 * strings. The keys are checked by pattern when parameters are bound. The user is then asked to
 * confirm, or the run is simulated, through PowerShellHelper.ShouldProcessOrSimulate.
 * InterconnectMachineKeySetting does the actual work while a CmdletObserver is attached, and any
 * exception becomes a non-terminating error record.
 */
using System;
using System.Management.Automation;
using System.Text.RegularExpressions;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.Commands
{
    [Cmdlet("Set", CmdletNoun, SupportsShouldProcess = true, RemotingCapability = RemotingCapability.PowerShell)]
    public class SetEcsmMachineKeyCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "Set";
        private const string CmdletNoun = "EcsmMachineKey";
        private const string Alias = "semkey";

        public static string CommandName
        {
            get
            {
                return CmdletVerb + "-" + CmdletNoun;
            }
        }

        /// <summary>
        /// Exactly 64 hexadecimal digits in either case, which is 32 bytes of key; anything
        /// shorter, longer or non-hex is rejected before ProcessRecord runs.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidatePattern("^[0-9A-F]{64}$", Options = RegexOptions.IgnoreCase)]
        public string MachineDecryptionKey { get; set; }

        [Parameter(Mandatory = true)]
        [ValidatePattern("^[0-9A-F]{64}$", Options = RegexOptions.IgnoreCase)]
        public string MachineValidationKey { get; set; }

        protected override void ProcessRecord()
        {
            try
            {
                bool whatIf;
                // whatIf is passed on, so a simulated run goes through the same steps without
                // writing any file.
                if (ShouldProcess(out whatIf))
                {
                    InterconnectMachineKeySetting setting = new InterconnectMachineKeySetting(MachineDecryptionKey, MachineValidationKey);

                    // The observer is disposed as soon as SetMachineKeys returns or throws.
                    using (new CmdletObserver(this, setting))
                    {
                        setting.SetMachineKeys(whatIf);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported with WriteError rather than thrown, so a failure does not end the
                // pipeline.
                WriteError(Knowledgebase.GetFailedToSetMachineKeysError(ex, this).Translate());
            }
        }

        private bool ShouldProcess(out bool whatIf)
        {
            string query = "Are you sure to set machine keys for Default Web Site?";

            return PowerShellHelper.ShouldProcessOrSimulate(this, "Set up machine keys for Default Web Site.", query, "Machine Keys set up", out whatIf);
        }

        #region IModuleAssemblyInitializer Members

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        #endregion
    }
}
