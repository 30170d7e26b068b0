/*
 * Writes encrypted username and password pairs into an Interconnect instance's registry key, then
 * limits access to that key to the instance's service and application pool accounts. ProcessRecord
 * checks that every row of ApplicationKey is a non-null three-item array of key name, username and
 * password, ends the pipeline on the first bad row, and passes all rows to TrySetOdbcUser.
 * TrySetOdbcUser opens or creates the instance subkey under the 32-bit HKLM Software view and
 * stores each pair as binary <key>_Username and <key>_Password values. It then applies the
 * security built by CreateRegistrySecurity, which looks up both account identities and has
 * AddUserToRegistrySecurity turn each into an allow rule.
 */
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Microsoft.Win32;
using System;
using System.IO;
using System.Management.Automation;
using System.Security.Principal;
using System.Security.AccessControl;
using Epic.Release.Security;
using Epic.Release.Deployment;
using System.Text;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Sets users in the registry key for a given instance.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(void))]
    public class SetInterconnectConfigProtectedUserCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsCommon.Set;
        private const string CmdletNoun = "InterconnectProtectedUser";
        private const string Alias = "sicps";

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>The name of the command.</value>
        public static string CommandName => CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        /// The name or tasks root folder path for the Interconnect instance to deploy.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Name", "Instance")]
        public string InstanceName { get; set; }

        /// <summary>
        /// The website for this instance.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string Website { get; set; }

        /// <summary>
        /// The ApplicationKey to update (OdbcKeyName, Username, Password).
        /// </summary>
        [Parameter(Position = 2, Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Alias("Key")]
        public string[][] ApplicationKey { get; set; }

        /// <summary>
        /// See <see cref="Cmdlet.ProcessRecord" />.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            // An empty or missing ApplicationKey is a successful no-op: nothing is written, and
            // the key's access control is left as it is.
            if (ApplicationKey == null || ApplicationKey.Length == 0)
            {
                WriteVerbose("No registry keys to update.");
                return;
            }

            // Ensure no nulls and exactly 3 values per line
            StringBuilder keyBuilder = new StringBuilder();
            keyBuilder.AppendLine("Keys:");
            foreach (var applicationKeyLine in ApplicationKey)
            {
                // This check is what lets TrySetOdbcUser index every row without guarding against
                // null.
                if (applicationKeyLine == null)
                {
                    ThrowTerminatingError(new ErrorRecord(new InvalidDataException("ApplicationKey has a line that is null."), "Invalid ApplicationKey length", ErrorCategory.InvalidData, ApplicationKey));
                    return;
                }

                // All rows are checked before any registry write, so one malformed row anywhere in
                // the input prevents every write.
                if (applicationKeyLine.Length != 3)
                {
                    ThrowTerminatingError(new ErrorRecord(new InvalidDataException("ApplicationKey has a line that must be of length 3."), "Invalid ApplicationKey length", ErrorCategory.InvalidData, ApplicationKey));
                }

                // Only the key name and username are logged; the password at index 2 stays out of
                // the debug output.
                keyBuilder.AppendLine("    [ " + applicationKeyLine[0] + ", " + applicationKeyLine[1] + " ]");
            }

            WriteDebug(keyBuilder.ToString());
            WriteVerbose("Updating registry keys for instance: " + InstanceName);

            // CommandRuntime is passed so the helper reports debug messages and terminating errors
            // through this cmdlet's pipeline.
            TrySetOdbcUser(InstanceName, ApplicationKey, CommandRuntime);
            return;
        }




        /// <summary>
        /// Rows are written in order and each write stands alone. If one row's write fails and ends
        /// the pipeline, earlier rows stay written and the access-control step is never reached.
        /// </summary>
        private void TrySetOdbcUser(string instanceName, string[][] applicationKeys, ICommandRuntime ps)
        {
            // Only the short form of the instance name appears in the registry path, so full names
            // that map to the same short name share one key.
            string shortName = InterconnectDeploymentHelper.GetInstanceShortName(instanceName);
            // Opened writable in the 32-bit view; on 64-bit Windows, registry redirection places
            // the key under the WOW6432Node branch.
            var subKeyLocator = new RegistryKeyLocator(RegistryHive.LocalMachine, RegistryView.Registry32, @"Software");
            var key = RegistryHelper.GetKey(subKeyLocator, writable: true);

            // CreateSubKey opens the key if it already exists, so values for other application
            // keys are kept and values with matching names are overwritten.
            using (var interconnectKey = key.CreateSubKey(@"Epic Systems Corporation\Interconnect\" + shortName))
            {
                if (interconnectKey == null)
                {
                    ps.WriteDebug("Instance key is null.");
                    return;
                }

                // The length check repeats the one in ProcessRecord but only logs and skips the
                // row, so it does not stop the loop.
                for (int i = 0; i < applicationKeys.Length; i++)
                {
                    // Validate proper length from known array data
                    if (applicationKeys[i].Length != 3)
                    {
                        ps.WriteDebug(string.Format("Line {0} is not the length of 3.", i));
                        continue;
                    }

                    // Use values from initialized known data
                    var keyName = applicationKeys[i][0];
                    var username = applicationKeys[i][1];
                    var password = applicationKeys[i][2];

                    // Only the key name must be non-blank; an empty username or password is still
                    // encrypted and stored.
                    if (string.IsNullOrWhiteSpace(keyName) || username == null || password == null)
                    {
                        ps.WriteDebug("key or username or password is null");
                        continue;
                    }

                    ps.WriteDebug($"Updating key {keyName} for instance {instanceName}");

                    // Encrypt
                    byte[] encryptedUsernameBytes = Constants.Registry.ProtectedUserEncryptor.Encrypt(username);
                    byte[] encryptedPasswordBytes = Constants.Registry.ProtectedUserEncryptor.Encrypt(password);

                    // A null result is only logged here. Passing it to SetValue throws, and the
                    // catch below turns that into a terminating write error.
                    if (encryptedUsernameBytes == null) ps.WriteDebug("The username bytes are null");
                    if (encryptedPasswordBytes == null) ps.WriteDebug("The password bytes are null");

                    try
                    {
                        string encryptedUserName = keyName + "_Username";
                        string encryptedPassword = keyName + "_Password";
                        interconnectKey.SetValue(encryptedUserName, encryptedUsernameBytes, RegistryValueKind.Binary);
                        interconnectKey.SetValue(encryptedPassword, encryptedPasswordBytes, RegistryValueKind.Binary);
                    }
                    catch (Exception ex)
                    {
                        ps.ThrowTerminatingError(new ErrorRecord(ex, "Failed to update registry key", ErrorCategory.WriteError, keyName));
                    }
                }

                // Applied once, after all rows are written, from a security object built fresh for
                // the two instance accounts rather than from the key's current rules.
                try
                {
                    // Add service and app pool to ACL
                    var security = CreateRegistrySecurity(instanceName);
                    interconnectKey.SetAccessControl(security);
                }
                catch (Exception ex)
                {
                    ps.ThrowTerminatingError(new ErrorRecord(ex, "Failed to set registry access", ErrorCategory.WriteError, @"Epic Systems Corporation\Interconnect\" + shortName));
                }
                return;
            }
        }

        /// <summary>
        /// Resolves the service and application pool identities inside a CmdletObserver scope, then
        /// returns a security object with one ExecuteKey allow rule for each.
        /// </summary>
        private RegistrySecurity CreateRegistrySecurity(string instanceName)
        {
            var identityFinder = new InstanceIdentityFinder(instanceName);
            EncapsulatedIdentityReference serviceAccount, appPoolAccount;
            using (new CmdletObserver(this, identityFinder))
            {
                bool wasServiceOk;
                bool wasAppPoolOk;
                serviceAccount = identityFinder.GetServiceSid(out wasServiceOk);
                appPoolAccount = identityFinder.GetAppPoolSid(out wasAppPoolOk);
            }

            var regSecurity = new RegistrySecurity();
            AddUserToRegistrySecurity(regSecurity, serviceAccount);
            AddUserToRegistrySecurity(regSecurity, appPoolAccount);

            return regSecurity;
        }

        /// <summary>
        /// ExecuteKey grants read access, and InheritanceFlags.None limits the rule to this key,
        /// not its subkeys.
        /// </summary>
        private void AddUserToRegistrySecurity(RegistrySecurity regSecurity, EncapsulatedIdentityReference user)
        {
            // Use SID if it's been translated
            if (user.Translatable != IdentityReferenceTranslatableStatus.Untranslatable)
            {
                // Any status other than Untranslatable counts as resolved, so the rule is keyed by
                // SID.
                regSecurity.AddAccessRule(
                    new RegistryAccessRule(
                        user.Sid,
                        RegistryRights.ExecuteKey,
                        InheritanceFlags.None,
                        PropagationFlags.None,
                        AccessControlType.Allow
                    )
                );
            }
            else
            {
                // Fallback on name if nothing was known (service was disabled, etc.)
                regSecurity.AddAccessRule(
                    new RegistryAccessRule(
                        user.NTAccount.Value,
                        RegistryRights.ExecuteKey,
                        InheritanceFlags.None,
                        PropagationFlags.None,
                        AccessControlType.Allow
                    )
                );
            }
        }

        /// <summary>
        /// See <see cref="IModuleAssemblyInitializer.OnImport" />.
        /// </summary>
        public void OnImport()
        {
            // Runs when PowerShell imports the module, so the short alias exists as soon as the
            // command does.
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
    }
}
