/*
 * Removes leftover package directories from a root install directory, keeping the current
 * package's directory and the directory the IIS application currently points to. Execute first
 * resolves the application's physical path through the IIS helper, then lists only the top-level
 * directories of the root. Any directory matching neither name, compared by folder name and
 * ignoring case, is passed to ClearDirectory. Both helpers are subscribed with ErrorAsWarning set
 * to true. An unresolvable path or a missing root ends the action with a warning and no deletions.
 */
using System;
using System.IO;
using System.Linq;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Automation;
using Epic.Release.IO;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceCleanupAction : ObservableOperationBase
    {
        private readonly KuiperCacheServiceCleanupData _cleanupData;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        private readonly IFileSystemDirectoryOperations _fileSystemDirectoryOperations;
        private readonly IIisPathOperations _iisPathOperations;

        /// <summary>
        /// Supplies concrete file system and IIS helpers. The internal constructor accepts
        /// substitutes.
        /// </summary>
        public KuiperCacheServiceCleanupAction(KuiperCacheServiceCleanupData cleanupData)
            : this(
                cleanupData,
                new SystemFileSystemInfoFactory(),
                new SystemFileSystemOperations().Directory,
                new IisPathOperations())
        {
        }
        
        internal KuiperCacheServiceCleanupAction(
            KuiperCacheServiceCleanupData cleanupData,
            IFileSystemInfoFactory fileSystemInfoFactory,
            IFileSystemDirectoryOperations fileSystemDirectoryOperations,
            IIisPathOperations iisPathOperations)
        {
            _cleanupData = cleanupData ?? throw new ArgumentNullException(nameof(cleanupData));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _fileSystemDirectoryOperations = fileSystemDirectoryOperations ?? throw new ArgumentNullException(nameof(fileSystemDirectoryOperations));
            _iisPathOperations = iisPathOperations ?? throw new ArgumentNullException(nameof(iisPathOperations));
        }

        public override void Execute()
        {

            // The subscription to the IIS helper covers the whole cleanup, so its messages are
            // relayed throughout.
            using (SubscribeTo(_iisPathOperations.ConfigureAutomation(ErrorAsWarning: true)))
            {
                if (!_iisPathOperations.GetApplicationPhysicalPath(_cleanupData.WebsiteName, _cleanupData.ApplicationName, out var physicalPath))
                {
                    OnWarning("Skipping cleanup actions as the physical directory of web application cannot be determined");
                    return;
                }

                // The application directory need not exist. The keep rule below checks Exists
                // before matching its name.
                var currentWebAppDirectory = _fileSystemInfoFactory.GetDirectory(physicalPath);
                var rootInstallDirectory = _fileSystemInfoFactory.GetDirectory(_cleanupData.RootInstallDirectory);
                
                if (!rootInstallDirectory.Exists)
                {
                    OnWarning(
                        $"Skipping cleanup actions as the root install directory does not exist. Expected location: {_cleanupData.RootInstallDirectory}");
                    return;
                }

                // The listing is materialized before any directory is cleared, so the enumeration
                // is not running while the directories change.
                var directoryList = rootInstallDirectory
                    .EnumerateDirectories(
                        searchPattern: "*",
                        searchOption: SearchOption.TopDirectoryOnly).ToList();

                foreach (var directoryInfo in directoryList)
                {
                    // Example: the current package is "pkg3", the app points to "...\pkg2", and
                    // the root holds pkg1, pkg2 and pkg3. Only pkg1 is cleared. If the app
                    // directory is missing, pkg1 and pkg2 are both cleared.
                    if ((string.Equals(directoryInfo.Name, _cleanupData.CurrentPackageDirectoryName,StringComparison.OrdinalIgnoreCase)) == false
                        && ((currentWebAppDirectory.Exists == false || string.Equals(directoryInfo.Name, currentWebAppDirectory.Name, StringComparison.OrdinalIgnoreCase) == false)) )
                    {
                        // The subscription is created per directory, so each directory's messages
                        // are relayed around its own clear call.
                        using (SubscribeTo(_fileSystemDirectoryOperations.ConfigureAutomation(ErrorAsWarning: true)))
                        {
                            OnVerbose($"Deleting directory {directoryInfo.FullName}");
                            _fileSystemDirectoryOperations.ClearDirectory(directoryInfo.FullName);
                        }
                    }
                }
            }
        }
    }
}
