using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Windows;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Copies instance files from a source tree into the instance root and clears read-only flags
    /// there. Folders named in IgnoredFolders are never walked, at any depth.
    /// </summary>
    internal class InstanceFileHelper : AutomationObservableBase
    {
       /// <summary>
       /// Paired with NumberOfFileCopyRetries: 5 retries at one second each adds at most about 5
       /// seconds of waiting for the whole helper.
       /// </summary>
       private static readonly TimeSpan FileCopyWait = TimeSpan.FromSeconds(1);

        //In our research, we didn't discover an explicit number of retries that made sense.
        //If this number is altered, FileCopyWait should be adjusted accordingly as well.
        private const int NumberOfFileCopyRetries = 5;
        /// <summary>
        /// This budget belongs to the helper, not to one file, and is never reset. Once five
        /// IOExceptions have been absorbed across all copies, the next one is rethrown.
        /// </summary>
        private int _fileCopyRetriesRemaining = NumberOfFileCopyRetries;
        private readonly DirectoryInfo _rootDirectoryInfo;
        private static readonly IReadOnlyList<string> IgnoredFolders = new[]
        {
            ".svn",
            "cache"
        };

        private static readonly InstanceFileCopierFactory s_instanceFileCopierFactory = new InstanceFileCopierFactory();
        /// <summary>
        /// Lazy, so the registry is read at most once, and only when an upgrade reaches the
        /// generated-service check.
        /// </summary>
        private readonly Lazy<bool> _preserveGeneratedWebServiceFiles;
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly Version _newVersion;

        public InstanceFileHelper(string rootDirectory, Version newVersion)
            : this(rootDirectory, new RegistryKeyFactory(), newVersion) { }

        internal InstanceFileHelper(string rootDirectory, RegistryKeyFactory registryKeyFactory, Version newVersion)
        {
            if (string.IsNullOrEmpty(rootDirectory))
            {
                throw new ArgumentNullException("rootDirectory");
            }

            _rootDirectoryInfo = new DirectoryInfo(rootDirectory);
            _preserveGeneratedWebServiceFiles = new Lazy<bool>(ShouldPreserveGeneratedWebServiceFiles);
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException("registryKeyFactory");
            _newVersion = newVersion;
        }

        public virtual void RemoveReadOnlyAttributeFromFiles()
        {
            RemoveReadOnlyAttributeFromFiles(_rootDirectoryInfo);
        }

        /// <summary>
        /// Walks subfolders in parallel. A missing or ignored folder ends that branch quietly, so
        /// files under ".svn" or "cache" keep their read-only flag.
        /// </summary>
        private static void RemoveReadOnlyAttributeFromFiles(DirectoryInfo directoryInfo)
        {
            if (directoryInfo.Exists && !IsIgnoredFolder(directoryInfo))
            {
                Parallel.ForEach(directoryInfo.EnumerateFiles(), file =>
                {
                    if (file.Attributes.HasFlag(FileAttributes.ReadOnly))
                    {
                        //Remove read-only flag. The subtraction op is by design.
                        file.Attributes -= FileAttributes.ReadOnly;
                    }
                });

                Parallel.ForEach(directoryInfo.EnumerateDirectories(), RemoveReadOnlyAttributeFromFiles);
            }
        }

        /// This function should be used for fresh installations only.
        public void InstallFilesFrom(string sourcePath)
        {
            RunCommonActions(sourcePath, DirectoryCopyOptions.InstanceCopy);
        }

        /// This function should be used for upgrades only.
        public void UpgradeFilesFrom(string sourcePath)
        {
            // The returned list holds every destination path the source accounts for, including
            // skipped files, so the remover deletes only files the new source does not mention.
            var installedDestinationFilePaths = RunCommonActions(sourcePath, DirectoryCopyOptions.UpgradeDeployment);
            InstanceUnneededFileRemover fileRemover = new InstanceUnneededFileRemover(_rootDirectoryInfo, installedDestinationFilePaths);
            fileRemover.Run();
        }

        private IList<string> RunCommonActions(string sourcePath, DirectoryCopyOptions directoryCopyOptions)
        {
            DirectoryInfo sourceDirectoryInfo = new DirectoryInfo(sourcePath);
            // Compiled pages in Web\bin are removed only when source and destination are different
            // folders, compared by full path and ignoring case.
            if (!string.Equals(sourceDirectoryInfo.FullName, _rootDirectoryInfo.FullName,
                StringComparison.OrdinalIgnoreCase))
            {
                RemoveDestinationCompiledWebPages();
            }

            var allFilesCopied = CopyDirectory(sourceDirectoryInfo, _rootDirectoryInfo, directoryCopyOptions);
            // Runs after the copy on both install and upgrade. A failure to create the folder is
            // swallowed.
            CreateAuditFolder();
            return allFilesCopied;
        }

        private void RemoveDestinationCompiledWebPages()
        {
            DirectoryInfo webBinDirectory = new DirectoryInfo(FileSystemOperations.CombinePath(_rootDirectoryInfo.FullName, @"Web\bin"));
            if (webBinDirectory.Exists)
            {
                Parallel.ForEach(webBinDirectory.EnumerateFiles("*.compiled"), compiledFile =>
                {
                    FileSystemOperations.RobustDeleteFile(compiledFile.FullName);
                });
            }
        }

        /// <summary>
        /// Creates the destination folder before copying, so empty source folders still appear. It
        /// then copies this folder's files in parallel and recurses into each non-ignored
        /// subfolder. An IOException rethrown inside a parallel branch reaches the caller wrapped
        /// in an AggregateException.
        /// </summary>
        private IList<string> CopyDirectory(DirectoryInfo sourceDirectory, DirectoryInfo destinationDirectory, DirectoryCopyOptions directoryCopyOptions)
        {
            ConcurrentBag<string> knownDestinationFiles = new ConcurrentBag<string>();
            Directory.CreateDirectory(destinationDirectory.FullName);

            Parallel.ForEach(sourceDirectory.EnumerateFiles(), (childFile) =>
            {
                InstanceFileCopyEvaluator evaluator = new InstanceFileCopyEvaluator(childFile, _newVersion);

                if (evaluator.IsAlwaysIgnoredFile())
                {
                    //we always ignore this file copy. No need to log.
                    return;
                }

                var destinationFilePath = FileSystemOperations.SwitchBasePath(childFile.FullName, sourceDirectory.FullName, destinationDirectory.FullName);
                // Recorded before the skip check, so a preserved or skipped file still counts as
                // known and the upgrade remover leaves it alone.
                knownDestinationFiles.Add(destinationFilePath);

                if (ShouldSkipFile(destinationFilePath, evaluator, directoryCopyOptions))
                {
                    //Skip file.
                    return;
                }

                // Retries the same file until it copies, building a new copier on each attempt.
                // Each IOException uses one retry from the shared budget plus a one-second pause.
                // Any other exception type propagates at once.
                while (true)
                {
                    try
                    {
                        IInstanceFileCopier instanceFileCopier = s_instanceFileCopierFactory.GetInstanceFileCopier(childFile, destinationFilePath, directoryCopyOptions);
                        instanceFileCopier.Copy();
                    }
                    catch (IOException)
                    {
                        if (_fileCopyRetriesRemaining > 0)
                        {
                            _fileCopyRetriesRemaining--;
                            Thread.Sleep(FileCopyWait);
                        }
                        else
                        {
                            throw;
                        }

                        continue;
                    }

                    break;
                }
            });

            Parallel.ForEach(sourceDirectory.EnumerateDirectories(), (childDir) =>
            {
                if (!IsIgnoredFolder(childDir))
                {
                    var filesCopiedFromLowerDirectory = CopyDirectory(childDir, new DirectoryInfo(FileSystemOperations.SwitchBasePath(childDir.FullName, sourceDirectory.FullName, destinationDirectory.FullName)), directoryCopyOptions);
                    foreach (var item in filesCopiedFromLowerDirectory)
                    {
                        knownDestinationFiles.Add(item);
                    }
                }
            });

            // Paths that differ only in case collapse to one entry, e.g. "Web\A.dll" and
            // "web\a.dll" give a single item.
            return knownDestinationFiles.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// Determines whether or not to skip the copy based on the provided evaluator and directory copy options. Returning true
        /// indicates that the file should not be copied.
        /// </summary>
        /// <param name="destinationFilePath">The full path to a destination file we are considering copying.</param>
        /// <param name="evaluator">The <see cref="InstanceFileCopyEvaluator"/> for the file located at <paramref name="destinationFilePath"/>.</param>
        internal bool ShouldSkipFile(string destinationFilePath, InstanceFileCopyEvaluator evaluator, DirectoryCopyOptions directoryCopyOptions)
        {
            return ShouldSkipFile(destinationFilePath, evaluator, directoryCopyOptions, File.Exists);
        }

        /// <inheritdoc cref="ShouldSkipFile(string,InstanceFileCopyEvaluator,DirectoryCopyOptions)"/>
        /// <remarks>A hook is provided to inject a delegate for testing purposes.</remarks>
        internal bool ShouldSkipFile(string destinationFilePath, InstanceFileCopyEvaluator evaluator, DirectoryCopyOptions directoryCopyOptions, Func<string, bool> fileExistsDelegate)
        {
            // Any option not listed here never skips a file.
            switch (directoryCopyOptions)
            {
                // An upgrade-ignored file is copied only when it is missing at the destination. An
                // existing copy is kept, and a new one is added.
                case DirectoryCopyOptions.UpgradeDeployment:
                    //Most upgrade-skip files should - by default - only be included in upgrades if they don't already exist in the destination
                    //location.
                    if (evaluator.IsUpgradeIgnoredFile() && fileExistsDelegate(destinationFilePath))
                    {
                        return true;
                    }
                    else if (evaluator.SkipInstanceCopy())
                    {
                        //Aside from the instance copy ignore files, all other skip files should be excluded from upgrades as well.
                        return true;
                    }
                    //Auto-generated service files are left in place when they should be preserved.
                    return evaluator.IsAutoGeneratedServiceFile() && _preserveGeneratedWebServiceFiles.Value;
                case DirectoryCopyOptions.ConfigurationDeployment:
                    if (evaluator.IsConfigDeployIgnoredFile())
                    {
                        return true;
                    }
                    break;
                case DirectoryCopyOptions.GeneratedServicesCopy:
                    if (!evaluator.IsAutoGeneratedServiceFile())
                    {
                        return true;
                    }
                    break;
                case DirectoryCopyOptions.InstanceCopy:
                    if (evaluator.SkipInstanceCopy())
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        private static bool IsIgnoredFolder(DirectoryInfo directoryInfo)
        {
            var folder = directoryInfo.Name;
            // Matches the folder name alone, ignoring case, so "Cache" is skipped anywhere in the
            // tree.
            return IgnoredFolders.Any(x => String.Equals(x, folder, StringComparison.OrdinalIgnoreCase));
        }

        private void CreateAuditFolder()
        {
            try
            {
                //Create audit folder even if no items were
                //provided.
                Directory.CreateDirectory(FileSystemOperations.CombinePath(_rootDirectoryInfo.FullName, @"AuditFiles"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true only when the developer value is the string "1" and
        /// DoNotOverwriteGeneratedServices is absent or the integer 1. Any exception while reading,
        /// including a failed cast, returns false and is logged at debug level.
        /// </summary>
        internal bool ShouldPreserveGeneratedWebServiceFiles()
        {
            bool shouldPreserve = false;
            //If "Epic Developer" is enabled and "DoNotOverwriteGeneratedServices" is NOT TO BE CHANGED, it will NOT be present
            //and it will default to true. 
            try
            {
                //Check the Epic Developer registry key value to verify that it is set to '1'
                var developerRegValue = GetRegistryKeyValueForEpicDeveloper();
                // The value must be stored as a string. A numeric value makes the cast throw,
                // which ends in false.
                if (developerRegValue != null && (string)developerRegValue == "1")
                {
                    //Check the DoNotOverwriteGeneratedServices registry key value to verify that is doesn't exist or if it does
                    //the value is 1.
                    var generatedServicesRegValue = GetRegistryKeyValueForDoNotOverwriteGeneratedServices();
                    if (generatedServicesRegValue == null)
                    {
                        shouldPreserve = true;
                    }
                    else
                    {
                        // The value must be numeric. A string value makes this cast throw, which
                        // ends in false.
                        int preserveGeneratedServicesValue = (int)generatedServicesRegValue;
                        if (preserveGeneratedServicesValue == 1)
                        {
                            shouldPreserve = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnDebug(String.Format("Exception in loading Windows Registry for preserving auto-generated service assemblies: {0}", ex));
            }
            if (shouldPreserve)
            {
                OnVerbose("Preserving auto-generated service assemblies.");
            }
            return shouldPreserve;
        }

        #region Windows Registry related functions.
        private object GetRegistryKeyValueForEpicDeveloper()
        {
            // Uses the 32-bit registry view, so on 64-bit Windows both values are read from the
            // 32-bit side of the hive.
            using (var localMachine = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                using (var readonlyKey = localMachine.OpenSubKeyReadOnly(@"Software\Epic Systems Corporation"))
                {
                    return readonlyKey.GetValue("Epic Developer");
                }
            }
        }

        private object GetRegistryKeyValueForDoNotOverwriteGeneratedServices()
        {
            using (var localMachine = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                using (var readonlyKey = localMachine.OpenSubKeyReadOnly(@"Software\Epic Systems Corporation\Interconnect"))
                {
                    return readonlyKey.GetValue("DoNotOverwriteGeneratedServices");
                }
            }
        }
        #endregion

        /// <summary>
        /// Unlike install and upgrade, this neither removes unneeded files nor creates the audit
        /// folder.
        /// </summary>
        internal void CopyConfig(string sourcePath)
        {
            var sourceDirectoryInfo = new DirectoryInfo(sourcePath);
            CopyDirectory(sourceDirectoryInfo, _rootDirectoryInfo, DirectoryCopyOptions.ConfigurationDeployment);
        }

        internal void CopyGeneratedServices(string sourcePath)
        {
            var sourceDirectoryInfo = new DirectoryInfo(sourcePath);
            CopyDirectory(sourceDirectoryInfo, _rootDirectoryInfo, DirectoryCopyOptions.GeneratedServicesCopy);
        }
    }
}
