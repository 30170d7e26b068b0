/*
 * Reads and decrypts the stored credentials for a list of application keys of one Interconnect
 * instance. ProcessRecord resolves the instance and checks its root folder, ending the pipeline if
 * either is missing, then calls TryLoadOdbcUser once per non-blank key. TryLoadOdbcUser reads the
 * key's _UserType value to decide whether only a password or both a username and a password are
 * needed. It decrypts the binary values with the shared protected-user encryptor and returns null
 * when loading fails. The cmdlet emits one dictionary mapping each requested key to its OdbcUser,
 * or to null.
 */
using Epic.Release.Automation;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.EnterpriseServices.DeploymentUtilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Management.Automation;
using Microsoft.Win32;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Gets users in the registry key for a given instance.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(Dictionary<string, Dictionary<string, OdbcUser>>))]
    public class GetInterconnectConfigProtectedUserCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsCommon.Get;
        private const string CmdletNoun = "InterconnectProtectedUser";
        private const string Alias = "gicpusr";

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
        /// The ApplicationKeys to look up.
        /// </summary>
        [Parameter(Position = 2, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Key")]
        public string[] ApplicationKey { get; set; }

        /// <summary>
        /// See <see cref="Cmdlet.ProcessRecord" />.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            WriteDebug("InstanceName: " + InstanceName);

            if (!TryGetInstance(InstanceName, out InterconnectInstances.Instance instance))
            {
                WriteDebug("InstanceName: " + InstanceName);
                // ThrowTerminatingError does not return, so instance is only used below when the
                // lookup succeeded.
                ThrowTerminatingError(Knowledgebase.InstanceDoesNotExistError(new DirectoryNotFoundException("Instance " + InstanceName + " does not exist."), InstanceName).Translate());
            }

            var instanceDirectory = instance.RootFolderPath;

            var results = new Dictionary<string, Epic.EnterpriseServices.ManagedDeployment.OdbcUser>();
            if (!Directory.Exists(instanceDirectory))
            {
                ThrowTerminatingError(Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                    new DirectoryNotFoundException($"\"{instanceDirectory}\" does not exist."), InstanceName, instanceDirectory).Translate());
            }

            // Blank entries are skipped, and a repeated key overwrites its earlier result, so the
            // output has at most one entry per distinct key string.
            foreach (var key in ApplicationKey)
            {
                if (string.IsNullOrWhiteSpace(key))
                    continue;

                results[key] = TryLoadOdbcUser(InstanceName, key, CommandRuntime);
            }

            WriteObject(results);
        }

        /// <summary>
        /// Returns an OdbcUser or null. Registry read errors and the protected-user password
        /// decryption fall into the catch and become null, but the username and password decryption
        /// for other user types runs after the try and is not caught here.
        /// </summary>
        private ManagedDeployment.OdbcUser TryLoadOdbcUser(string fullInstanceName, string applicationKey, ICommandRuntime ps)
        {
            byte[] usernameBytes;
            byte[] passwordBytes;
            // Stays Unknown when the _UserType value is missing; a failed Enum.TryParse sets it to
            // the enum's zero value instead.
            EmpUserType userType = EmpUserType.Unknown;
            try
            {
                // Get User Type
                string userTypeRegKeyName = applicationKey + "_UserType";
                string usernameRegKeyName = applicationKey + "_Username";
                string passwordRegKeyName = applicationKey + "_Password";

                var keyLocator = RegistryHelper.GetInstanceRegistryKeyLocator(fullInstanceName);
                // The as-string cast turns a missing value, or a value of another registry type,
                // into null, which is handled like an absent user type.
                var userTypeValue = RegistryHelper.GetValue(keyLocator, userTypeRegKeyName) as string;

                if (userTypeValue == null)
                    ps.WriteDebug("The user type bytes for key, " + applicationKey + ", is null");
                else
                    Enum.TryParse(userTypeValue, out userType);

                // Protected users need no stored username: only the password is read, and a
                // missing password value yields an empty string rather than a null result.
                if (userType == EmpUserType.EpicProtectedUser)
                {
                    passwordBytes = RegistryHelper.GetValue(keyLocator, passwordRegKeyName) as byte[];
                    string encryptedPassword = string.Empty;
                    if (passwordBytes != null)
                    {
                        encryptedPassword = Constants.Registry.ProtectedUserEncryptor.Decrypt(passwordBytes);
                    }

                    // Returns from inside the try, so the null checks after the catch only apply
                    // to the other user types.
                    return new OdbcUser(userType, String.Empty, encryptedPassword);
                }
                else
                {
                    // Get Username
                    usernameBytes = RegistryHelper.GetValue(keyLocator, usernameRegKeyName) as byte[];
                    // Missing values are only logged here; the combined check after the catch
                    // turns either one into a null result.
                    if (usernameBytes == null)
                        ps.WriteDebug("The username bytes for key, " + applicationKey + ", is null");

                    // Get Password
                    passwordBytes = RegistryHelper.GetValue(keyLocator, passwordRegKeyName) as byte[];
                    if (passwordBytes == null)
                        ps.WriteDebug("The password bytes for key, " + applicationKey + ", is null");
                }
            }
            catch
            {
                ps.WriteDebug("Error retrieving protected user for key: " + applicationKey);
                return null; // No Keys found, return null
            }

            // Both values must exist. For example, a key with a _Password value but no _Username
            // value falls through to the generic failure below.
            if (usernameBytes != null && passwordBytes != null)
            {
                string username = Constants.Registry.ProtectedUserEncryptor.Decrypt(usernameBytes);
                string password = Constants.Registry.ProtectedUserEncryptor.Decrypt(passwordBytes);

                // An empty decrypted username makes the whole entry null, even when a password is
                // present.
                if (string.IsNullOrEmpty(username))
                {
                    ps.WriteDebug("The username empty and will be ignored.");
                    return null;
                }

                ps.WriteDebug("The username for application key, " + applicationKey + ", is: " + username);
                return new OdbcUser(userType, username, password);
            }

            ps.WriteDebug("Unknown failure loading protected user for key: " + applicationKey);
            return null; // We had a failure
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
