/*
 * Reports which application keys have both a stored username and a stored password under an
 * Interconnect instance's registry key. ProcessRecord first resolves the instance through the base
 * class and confirms that its root folder exists, ending the pipeline if either check fails. It
 * then asks TryLoadKeys for the key names. TryLoadKeys reads the value names of the instance
 * registry key and pairs values ending in _Username and _Password by their shared prefix. The
 * result is written as a one-entry dictionary from the instance name to the array of complete
 * keys.
 */
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Automation;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Management.Automation;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Finds users in the registry key for a given instance.
    /// </summary>
    [Cmdlet(VerbsCommon.Find, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(Dictionary<string, string[]>))]
    public class FindInterconnectConfigProtectedUserCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Combined with CmdletNoun in CommandName to give Find-InterconnectProtectedUser, which
        /// OnImport gives a short alias.
        /// </summary>
        private const string CmdletVerb = VerbsCommon.Find;
        private const string CmdletNoun = "InterconnectProtectedUser";
        private const string Alias = "ficpuser";

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>The name of the command.</value>
        public static string CommandName => CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        /// The name or tasks root folder path for the Interconnect instance to find.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Name", "Instance")]
        public string InstanceName { get; set; }

        /// <summary>
        /// See <see cref="Cmdlet.ProcessRecord" />.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            var ret = new Dictionary<string, string[]>();

            // ThrowTerminatingError does not return, so the code below only runs with a resolved
            // instance.
            if (!TryGetInstance(InstanceName, out InterconnectInstances.Instance instance))
            {
                WriteDebug($"InstanceName: {InstanceName}");
                ThrowTerminatingError(Knowledgebase.InstanceDoesNotExistError(new DirectoryNotFoundException($"Instance {InstanceName} does not exist."), InstanceName).Translate());
            }

            var instanceDirectory = instance.RootFolderPath;

            if (!Directory.Exists(instanceDirectory))
            {
                WriteDebug($"InstanceName: {InstanceName}");
                ThrowTerminatingError(Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                    new DirectoryNotFoundException($"\"{instanceDirectory}\" does not exist."), InstanceName, instanceDirectory).Translate());
            }

            // The registry lookup uses the name as passed in, not the resolved instance; the
            // folder check above only decides whether this step is reached.
            var resultKeys = TryLoadKeys(InstanceName);

            // A null result, from a failed lookup or a missing key, is reported as an empty array,
            // so the output always has an entry for the instance.
            if (resultKeys == null)
            {
                resultKeys = new string[] { };
            }

            WriteDebug($"InstanceName: {InstanceName}\r\n        Keys: {string.Join(", ", resultKeys)}");

            ret[InstanceName] = resultKeys;
            WriteObject(ret);
        }

        /// <summary>
        /// Returns null when the key cannot be located or opened. Otherwise it returns the prefixes
        /// that have both halves of a credential, and an empty array means the key exists but holds
        /// no complete pair.
        /// </summary>
        internal static string[] TryLoadKeys(string fullInstanceName)
        {
            RegistryKey key;
            try
            {
                var keyLocator = RegistryHelper.GetInstanceRegistryKeyLocator(fullInstanceName);
                key = RegistryHelper.GetKey(keyLocator, false);

            }
            catch
            {
                return null;
            }

            if (key == null)
            {
                return null;
            }

            var names = key.GetValueNames();
            // Maps each prefix to (has username, has password). For values Db_Username,
            // Db_Password and Cache_Username, the map ends as Db=(true,true) and
            // Cache=(true,false), so only Db is returned.
            var partialKeys = new Dictionary<string, Tuple<bool, bool>>();
            foreach (string name in names)
            {
                Tuple<bool, bool> hasUsernamePassword;
                // The suffix test ignores case, but the prefix keeps its original casing and the
                // dictionary compares keys ordinally, so db_Username and DB_Password become two
                // separate half-filled entries.
                if (name.EndsWith("_Username", StringComparison.OrdinalIgnoreCase))
                {
                    var keyName = name.Substring(0, name.Length - "_Username".Length);
                    if (!partialKeys.TryGetValue(keyName, out hasUsernamePassword))
                    {
                        hasUsernamePassword = Tuple.Create(false, false);
                    }
                    // Tuples are immutable, so a new one is stored that keeps the password flag
                    // already seen; the order in which the two values are enumerated does not
                    // matter.
                    partialKeys[keyName] = Tuple.Create(true, hasUsernamePassword.Item2);
                }

                if (name.EndsWith("_Password", StringComparison.OrdinalIgnoreCase))
                {
                    var keyName = name.Substring(0, name.Length - "_Password".Length);
                    if (!partialKeys.TryGetValue(keyName, out hasUsernamePassword))
                    {
                        hasUsernamePassword = Tuple.Create(false, false);
                    }
                    partialKeys[keyName] = Tuple.Create(hasUsernamePassword.Item1, true);
                }
            }

            var fullKeys = new List<string>();
            foreach (var kv in partialKeys)
            {
                // Dictionary enumeration order is not guaranteed, so callers should not rely on
                // the order of the returned names.
                if (kv.Value.Item1 && kv.Value.Item2)
                {
                    fullKeys.Add(kv.Key);
                }
            }

            return fullKeys.ToArray();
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
