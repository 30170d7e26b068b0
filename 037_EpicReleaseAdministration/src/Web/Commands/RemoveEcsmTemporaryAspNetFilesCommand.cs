/*
 * Clears per-instance subfolders of the Temporary ASP.NET Files directories under the Windows .NET
 * Framework folders and reports one Boolean result. ProcessRecord builds four candidate paths from
 * two framework folders and two version folders and skips any that do not exist. In each remaining
 * path it clears every subfolder whose name ends with the last slash-separated segment of any
 * instance name. Paths that fail to clear collect in _failedPaths, which WriteResults turns into a
 * warning and a false result. The file system is reached through a factory, and the internal
 * constructor lets another one be supplied.
 */
using Epic.Release.Automation;
using Epic.Release.IO;
using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    [Cmdlet(VerbsCommon.Remove, CmdletNoun, RemotingCapability = RemotingCapability.SupportedByCommand)]
    public class RemoveECSMTemporaryAspNetFilesCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletNoun = "ECSMTemporaryAspNetFiles";
        private const string CmdletVerb = VerbsCommon.Remove;
        private const string Alias = "retaspf";

        public static readonly string CmdletName = CmdletVerb + '-' + CmdletNoun;

        /// <summary>
        /// Crossed with s_dotNetVersionDirectories to give four directories, for example
        /// Framework64 with v4.0.30319 under Microsoft.NET in the Windows folder.
        /// </summary>
        private static readonly IReadOnlyCollection<string> s_frameworkDirectories = new[] { "Framework", "Framework64" };
        private static readonly IReadOnlyCollection<string> s_dotNetVersionDirectories = new[] { "v2.0.50727", "v4.0.30319" };

        /// <summary>
        /// Reset at the start of every ProcessRecord so failures from an earlier pipeline record
        /// are not reported again.
        /// </summary>
        private List<string> _failedPaths;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

        public RemoveECSMTemporaryAspNetFilesCommand() : this(new SystemFileSystemInfoFactory())
        {

        }

        internal RemoveECSMTemporaryAspNetFilesCommand(IFileSystemInfoFactory fileSystemInfoFactory)
        {
            // Null is rejected here, so later GetDirectory calls need no check.
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
        }

        [ValidateNotNullOrEmpty]
        [Parameter(Mandatory = true)]
        public string[] InstanceNames { get; set; }

        protected override void ProcessRecord()
        {
            _failedPaths = new List<string>();

            var windows = Environment.ExpandEnvironmentVariables("%windir%");
            WriteDebug("Deleting temporary ASP.NET files for the following instances: " + String.Join(", ", InstanceNames));
            foreach (var framework in s_frameworkDirectories)
            foreach (var version in s_dotNetVersionDirectories)
            {
                var path = FileSystemOperations.CombinePath(windows, "Microsoft.NET", framework, version, "Temporary ASP.NET Files");

                var directory = _fileSystemInfoFactory.GetDirectory(path);
                if (!directory.Exists) continue;

                var subDirectories = directory.EnumerateDirectories();
                foreach (var subDirectory in subDirectories)
                {
                    var isInstance = false;
                    WriteDebug("Determining whether to delete " + subDirectory.FullName);
                    foreach (var name in InstanceNames)
                    {
                        // Only the text after the last '/' is matched, so "site/app" becomes
                        // "app"; a name with no slash is used whole.
                        var split = name.Split('/');
                        var trimmedName = split[split.Length - 1];

                        // EndsWith ignores case and is a suffix test, so "app" also matches a
                        // folder named "MyApp".
                        if (subDirectory.Name.EndsWith(trimmedName, StringComparison.OrdinalIgnoreCase))
                        {
                            isInstance = true;
                            WriteDebug("Trying to delete " + subDirectory.FullName);
                            // A false return records the folder as failed, and the loop goes on
                            // with the remaining folders.
                            var success = FileSystemOperations.ClearDirectory(subDirectory.FullName, false);
                            if (!success)
                            {
                                _failedPaths.Add(subDirectory.FullName);
                            }
                            // Stop at the first matching name so a folder is cleared at most once,
                            // even when several names match.
                            break;
                        }
                    }

                    if (!isInstance)
                    {
                        WriteDebug("The folder " + subDirectory.FullName + " was not deleted, as it was not specified as being for any of the instances");
                    }
                }
            }

            WriteResults();
        }

        private void WriteResults()
        {
            var success = _failedPaths.Count == 0;
            if (success)
            {
                WriteVerbose("Cleaned default temporary ASP.NET files directories successfully");
            }
            else
            {
                WriteWarning("Failed to remove temporary ASP.NET files at " + String.Join(", ", _failedPaths));
            }

            // True only when nothing failed; when no candidate directory exists, the result is
            // still true.
            WriteObject(success);
        }

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CmdletName);
        }
    }
}
