/*
 * PowerShell cmdlet that stores an encrypted username and password for an environment key in the
 * 32-bit registry view under Software. It finds the highest installed EPS version and reads that
 * version's service account from the service's ObjectName value. It builds an access rule granting
 * that account ExecuteKey rights, then creates or opens the target subkey. Next it writes the
 * values, encrypted by ProtectedUserEncryptor, and applies the security object. Errors are written
 * as PowerShell errors rather than thrown.
 */
using System;
using System.Management.Automation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using Epic.EnterpriseServices.DeploymentUtilities;
using static Epic.EnterpriseServices.DeploymentUtilities.Constants.Registry;
using Epic.Release.Automation;
using Microsoft.Win32;

namespace DorroRio.Printing.Deployment.Commands
{
    [Cmdlet(VerbsCommon.Set, "EPSUserPass", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class SetEpsUserPasswordCommand : Cmdlet, IModuleAssemblyInitializer
    {
        public const string Cmdlet = "Set-" + CmdletNoun;
        private const string CmdletAlias = "sepsuserpass";
        private const string CmdletNoun = "EPSUserPass";
        private const string EpicPrintServiceBaseName = "EpicPrintService";

        /// <summary>
        /// All three parameters are mandatory, must be non-empty, and bind from pipeline properties
        /// by name.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string EnvironmentKey { get; set; }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string Username { get; set; }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string Password { get; set; }

        protected sealed override void ProcessRecord()
        {
            WriteVerbose("Saving Interconnect auth information for environment " + EnvironmentKey + ".");
            try
            {
                WriteVerbose("Getting previously installed EPS versions.");
                int? epsVersion = PrintInstallLocator.GetMaxEpsInstallVersionOnServer();
                // Without an EPS install there is no service account to look up, so an error is
                // written and nothing is saved.
                if (!epsVersion.HasValue)
                {
                    WriteError(PowerShellHelper.Translate(Knowledgebase.GetUnexpectedEpsUserPassError(new InvalidOperationException("No install of EPS could be found"), this)));
                    return;
                }
                string epsVersionString = epsVersion.ToString();
                WriteVerbose("Locating EPS service user for version " + epsVersionString + ".");
                // The service key name is the base name with the version appended; a version of 10
                // reads the key named by the base name followed by 10. This lookup uses the
                // default registry view.
                var serviceLocator = new RegistryKeyLocator(RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default,
                                                            @"SYSTEM\CurrentControlSet\Services\" +
                                                            EpicPrintServiceBaseName + epsVersionString);
                // ObjectName is the account the service logs on as.
                var serviceUser = RegistryHelper.GetValue(serviceLocator, "ObjectName").ToString();
                WriteVerbose("Located EPS service user " + serviceUser + ", setting registry security.");
                RegistrySecurity security = new RegistrySecurity();
                try
                {
                    // A name that cannot be resolved makes this throw. The failure is only logged
                    // verbosely, and the values are still written with a security object that
                    // lacks the rule.
                    security.AddAccessRule(new RegistryAccessRule(new NTAccount(serviceUser).Value, RegistryRights.ExecuteKey, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                }
                catch (Exception e)
                {
                    WriteVerbose("Failed to set registry security due to error: " + e.ToString());
                }

                WriteVerbose("Saving registry settings for environment " + EnvironmentKey + ".");
                // Registry32 selects the 32-bit view of Software whatever the process bitness,
                // unlike the service lookup above.
                var interconnectRegistryLocator = new RegistryKeyLocator(RegistryHive.LocalMachine, RegistryView.Registry32, @"Software");
                // GetKey is asked for a writable key so that CreateSubKey can create the subkey
                // when it is absent.
                using (RegistryKey key = RegistryHelper.GetKey(interconnectRegistryLocator, true).CreateSubKey(@"Epic Systems Corporation\Interconnect\"))
                {
                    if (key == null)
                    {
                        return;
                    }
                    // Value names are the environment key plus a suffix, e.g. "ENV1_Username" and
                    // "ENV1_Password".
                    key.SetValue(EnvironmentKey + "_Username", ProtectedUserEncryptor.Encrypt(Username));
                    key.SetValue(EnvironmentKey + "_Password", ProtectedUserEncryptor.Encrypt(Password));
                    // Security is applied after both values are written, so the values remain if
                    // this call fails. The outer catch reports that failure.
                    key.SetAccessControl(security);
                }
            }
            catch (Exception e)
            {
                WriteError(PowerShellHelper.Translate(Knowledgebase.GetUnexpectedEpsUserPassError(e, this)));
            }
            // This message is also written after a caught error, but not after either early
            // return.
            WriteVerbose("Done saving Interconnect auth information for environment " + EnvironmentKey + ".");
        }

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
