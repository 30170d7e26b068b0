/*
 * Finds where a distributed file lives on this machine. The directory comes either from the
 * configured DirectoryPath or from a registry value read through the helper. Environment variables
 * in it are then expanded and its drive is validated, with an optional fallback to the drive the
 * agent is installed on. On 32-bit Windows, WOW6432Node key segments and Program Files (x86)
 * folders are rewritten to their native forms. ResolvePath builds on GetEffectiveDirectory by
 * appending the relative file path and normalizing the result, and the helper's log events are
 * forwarded while the registry is read.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.IO;
using Epic.Release.Windows;
using System;
using System.IO;

namespace Epic.Release.Distributed.IO
{
    /// <inheritdoc />
    public class DistributedFileLocator : AutomationObservableBase, IDistributedFileLocator
    {
        /// <summary>
        /// These are matched against upper-cased paths, so they are upper case too. The backslashes
        /// on both sides mean only a whole key segment matches.
        /// </summary>
        private const string Wow6432Node = @"\WOW6432NODE\";
        private const string ProgramFilesX86 = "PROGRAM FILES (X86)";
        private const string ProgramFiles = "PROGRAM FILES";
        private readonly IDistributedFileLocatorHelper _distributedFileLocatorHelper;
        private readonly IClientContext _clientContext;
        private readonly RegistryKeyFactory _registryKeyFactory;

        /// <summary>
        /// Initializes the distributed file locator.
        /// </summary>
        public DistributedFileLocator() : this(new DistributedFileLocatorHelper())
        {
        }

        /// <summary>
        /// Initializes the distributed file locator.
        /// </summary>
        /// <param name="distributedFileLocatorHelper">Helper that assists DistributedFileLocator by performing process that otherwise may be uncovered using unit tests</param>
        public DistributedFileLocator(IDistributedFileLocatorHelper distributedFileLocatorHelper) : this(distributedFileLocatorHelper, ClientContextFactory.GetClientContext(), new RegistryKeyFactory())
        {
        }
        
        /// <summary>
        /// Initializes the distributed file locator. This constructor is for unit testing purposes only.
        /// </summary>
        /// <param name="distributedFileLocatorHelper">Helper that assists DistributedFileLocator by performing process that otherwise may be uncovered using unit tests</param>
        /// <param name="context">Context for looking up paths.</param>
        /// <param name="registryKeyFactory"><see cref="RegistryKeyFactory"/></param>
        internal DistributedFileLocator(IDistributedFileLocatorHelper distributedFileLocatorHelper, IClientContext context, RegistryKeyFactory registryKeyFactory)
        {
            // The internal constructor lets the helper, client context and registry access be
            // substituted; the public constructors supply the defaults.
            _distributedFileLocatorHelper = distributedFileLocatorHelper ?? throw new ArgumentNullException(nameof(distributedFileLocatorHelper));
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }
        /// <inheritdoc />
        public string ResolvePath(IDistributedFileInfo fileInfo)
        {
            // A null or empty directory means there is nothing to resolve, for example when a
            // missing registry key is tolerated. Null is returned instead of a combined path.
            var verifiedPath = GetEffectiveDirectory(fileInfo);
            if (string.IsNullOrEmpty(verifiedPath))
            {
                return null;
            }

            var path = FileSystemOperations.CombinePath(verifiedPath, fileInfo.RelativeFilePath);

            // GetFullPath normalizes the combined path; a relative result is resolved against the
            // process's current directory.
            return Path.GetFullPath(path);
        }

        /// <inheritdoc />
        public string FormatPathFor32BitOperatingSystems(string path)
        {
            // Paths are only rewritten on a 32-bit operating system; null or blank paths are
            // returned unchanged.
            if (!string.IsNullOrWhiteSpace(path) && Is32BitMachine())
            {
                // Once the (x86) folder is found, the whole path is returned upper-cased. When
                // nothing is replaced, the original casing is kept.
                var updatedPath = path.ToUpper();
                if (updatedPath.Contains(ProgramFilesX86))
                {
                    updatedPath = updatedPath.Replace(ProgramFilesX86, ProgramFiles);
                    OnVerbose("Updating " + path + " to " + updatedPath);
                    path = updatedPath;
                }
            }
            return path;
        }

        /// <inheritdoc />
        public virtual string GetEffectiveDirectory(IDistributedFileInfo fileInfo)
        {
            // The fixed DirectoryPath is used unless a registry key path is given, in which case
            // the registry value overwrites it.
            var verifiedDirPath = fileInfo.DirectoryPath;

            if (!string.IsNullOrWhiteSpace(fileInfo.RegistryKeyPath))
            {
                // Upper-casing lets the segment match regardless of case; the upper-cased path is
                // also the one that is opened. For example, SOFTWARE\Wow6432Node\App becomes
                // SOFTWARE\APP on 32-bit Windows.
                var registryKeyPath = fileInfo.RegistryKeyPath.ToUpper();
                if (Is32BitMachine() && registryKeyPath.Contains(Wow6432Node))
                {
                    registryKeyPath = registryKeyPath.Replace(Wow6432Node, "\\");
                    OnDebug($"Detected 32-bit operating system. Updating RegistryKeyPath to {registryKeyPath}.");
                }

                // Subscribing forwards the helper's log events, such as its error report, for as
                // long as the registry is being read.
                using (SubscribeTo(_distributedFileLocatorHelper))
                {
                    // The sub-key may be null when it does not exist; the helper treats that as a
                    // failed read.
                    using (var regHiveKey = _registryKeyFactory.OpenBaseKey(fileInfo.RegistryHive, fileInfo.RegistryView))
                    using (var subKey = regHiveKey.OpenSubKeyReadOnly(registryKeyPath))
                    {
                        if (!_distributedFileLocatorHelper.TryGetDirectoryFromRegistry(fileInfo, subKey,
                            out verifiedDirPath))
                        {
                            // A missing value is either tolerated, with a warning and a null
                            // result that ResolvePath passes on, or it becomes an exception.
                            if (fileInfo.ContinueOnMissingRegistry)
                            {
                                OnWarning($@"Registry key not found at {registryKeyPath}. Unable to verify cleanup. The application may already be uninstalled.");
                                return null;
                            }

                            throw new InvalidOperationException(
                                $@"Failed to read registry value {fileInfo.RegistryKeyValueName} from {registryKeyPath}.");
                        }
                        OnDebug($"Directory read from registry is {verifiedDirPath}");
                    }
                }
            }

            // A blank directory is returned as is, skipping expansion and the drive checks.
            if (string.IsNullOrWhiteSpace(verifiedDirPath))
            {
                return verifiedDirPath;
            }

            // Expand environmental variables if we have them.
            if (verifiedDirPath.Contains("%"))
            {
                verifiedDirPath = Environment.ExpandEnvironmentVariables(verifiedDirPath);
            }

            // If we do not have a drive letter assume we can check a relative drive letter and proceed.
            var drive = Path.GetPathRoot(verifiedDirPath);
            // A path without a root, or with a drive that is valid for installing, is used as it
            // stands.
            if (string.IsNullOrWhiteSpace(drive) || InstallHelper.IsDriveValidForInstall(drive))
            {
                // Just return the verified dir path
                return verifiedDirPath;
            }

            if (fileInfo.DefaultToSameDriveAsAgent)
            {
                OnVerbose($"Specified drive {drive} does not exist on machine. Falling back to Satellite install drive.");
                // The fallback drive is the root of the agent's install path, taken from the
                // client context.
                var agentDriveName = new DriveInfo(_clientContext.RegistryModule.InstallPath.FullName).Name;
                if (InstallHelper.IsDriveValidForInstall(agentDriveName))
                {
                    // The directory keeps its part relative to the unusable drive and is placed on
                    // the agent's drive instead.
                    var returnValue =
                        FileSystemOperations.CombinePath(agentDriveName,
                            FileSystemOperations.GetRelativePath(verifiedDirPath, drive));
                    return returnValue;
                }
                OnVerbose($"Satellite install drive {agentDriveName} cannot be used.");
            }
            // Reached when the drive is unusable and either the fallback is turned off or the
            // agent's drive is unusable too.
            throw new InvalidOperationException("Failed to detect valid drive.");
        }

        /// <inheritdoc />
        public virtual bool Is32BitMachine() => !Environment.Is64BitOperatingSystem;
    }
}
