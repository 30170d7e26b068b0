using System.Management.Automation;

using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Automation;
using Microsoft.Win32;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Cmdlet to remove the Epic username and password that was saved in the local machine registry. This is used to allow the PdfReactor interconnect service to access a specified Epic environment.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "EPSUserPass", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class RemoveEpsUserPasswordCommand : Cmdlet, IModuleAssemblyInitializer
    {
        // Cmdlet and Alias
        private const string CmdletAlias = "rmepsuserpass";
        private const string CmdletNoun = "EPSUserPass";

        /// <summary>
        /// Cmdlet name
        /// </summary>
        public const string Cmdlet = VerbsCommon.Remove + "-" + CmdletNoun;

        /// <summary>
        /// The environment key for the environment that the the username and password is for, as it is written in our configuration files. Used because we would like to be able to support dynamic environments.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string EnvironmentKey { get; set; }

        /// <summary>
        /// This method will be called once all parameters of the Cmdlet are bound and will start removing usernames and passwords from the registry for the specified environment.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            WriteVerbose("Removing Interconnect auth information for environment " + EnvironmentKey + ".");

            // Any exception inside this block becomes a non-terminating error, and the closing
            // verbose message is still written. The early return below skips that message.
            try
            {
                // The 32-bit view of HKLM\Software is opened explicitly so the same key is used
                // whether the process is 32-bit or 64-bit.
                var locator = new RegistryKeyLocator(RegistryHive.LocalMachine, RegistryView.Registry32, "Software");
                var softwareKey = RegistryHelper.GetKey(locator, true);

                // The key is opened writable because DeleteValue needs it. Without write access,
                // OpenSubKey throws a SecurityException, which the catch below reports.
                using (var interconnectKey = softwareKey.OpenSubKey(@"Epic Systems Corporation\Interconnect\", true))
                {
                    if (interconnectKey == null)
                    {
                        WriteVerbose(@"Registry key Epic Systems Corporation\Interconnect\ does not exist. Nothing to remove.");
                        return;
                    }

                    // For example, EnvironmentKey "ABC" removes the values "ABC_Username" and
                    // "ABC_Password".
                    string usernameValueName = EnvironmentKey + "_Username";
                    string passwordValueName = EnvironmentKey + "_Password";
                    // Each value is checked and removed on its own, so a missing username does not
                    // stop the password from being removed.
                    if (interconnectKey.GetValue(usernameValueName) != null)
                    {
                        // With false, DeleteValue does not throw if the value disappears between
                        // the check and the delete.
                        interconnectKey.DeleteValue(usernameValueName, false);
                        WriteVerbose("Removed registry value " + usernameValueName + ".");
                    }
                    else
                    {
                        WriteVerbose("Registry value " + usernameValueName + " does not exist.");
                    }
                    if (interconnectKey.GetValue(passwordValueName) != null)
                    {
                        interconnectKey.DeleteValue(passwordValueName, false);
                        WriteVerbose("Removed registry value " + passwordValueName + ".");
                    }
                    else
                    {
                        WriteVerbose("Registry value " + passwordValueName + " does not exist.");
                    }
                }
            }
            catch (System.Exception exception)
            {
                WriteError(PowerShellHelper.Translate(Knowledgebase.GetUnexpectedEpsUserPassError(exception, this)));
            }

            WriteVerbose("Done removing Interconnect auth information for environment " + EnvironmentKey + ".");
        }

        /// <summary>
        /// Creates alias for the Remove-EpsUserPass cmdlet
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
