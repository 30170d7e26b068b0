/*
 * Removes one vendor DLL from the install directories of product versions older than 95. The
 * versions come from the value names under HKLM\SOFTWARE\...\Install in the 32-bit view, and each
 * value's data is the install prefix. A version's directory is skipped when any registered
 * instance still uses that major version, or when IIS serves an application from its Web
 * subfolder. The dependencies are injectable through the internal constructor for tests.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Windows;
using Microsoft.Win32;
using System.IO;
using System.Linq;
using Epic.Release.Administration.Web;
using Microsoft.Web.Administration;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class StagingDirectoryCleaner : AutomationObservableBase
    {
        /// <summary>
        /// Versions at or above this number are never cleaned.
        /// </summary>
        private const int StartingVersionWithThirdPartyDllRemoved = 95;
        private const string VendorFileToRemove = "iTextSharp.dll";

        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        private readonly InstanceRegistryHelper _instanceRegistryHelper;
        private readonly Func<string, bool> _isDirectoryUsedByIisApplicationDelegate;

        public StagingDirectoryCleaner() :
            this(
                new RegistryKeyFactory(),
                new SystemFileSystemInfoFactory(),
                new InstanceRegistryHelper(new RegistryKeyFactory()),
                IsDirectoryUsedByIisApplication
            )
        { }

        internal StagingDirectoryCleaner(RegistryKeyFactory registryKeyFactory, IFileSystemInfoFactory fileSystemInfoFactory, InstanceRegistryHelper instanceRegistryHelper, Func<string, bool> isDirectoryUsedByIisApplicationDelegate)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _instanceRegistryHelper = instanceRegistryHelper ?? throw new ArgumentNullException(nameof(instanceRegistryHelper));
            _isDirectoryUsedByIisApplicationDelegate = isDirectoryUsedByIisApplicationDelegate ?? throw new ArgumentNullException(nameof(isDirectoryUsedByIisApplicationDelegate));
        }

        private static bool IsDirectoryUsedByIisApplication(string directory)
        {
            var iisApplications = IisFunctions.GetIisApplications(directory);
            return iisApplications.Any();
        }

        public void Clean()
        {
            // The instance scan runs at most once, and only if some version gets past the cheaper
            // checks before it.
            var majorVersionsLazyLoad = new Lazy<IReadOnlyCollection<int>>(GetInstanceMajorVersions);

            using (var localMachine = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (var productStateTrackingKey = localMachine?.OpenSubKeyReadOnly(@"SOFTWARE\Epic Systems Corporation\Install"))
            {
                // A missing base key or Install key gives an empty list, so nothing is cleaned.
                var versions = productStateTrackingKey?.GetValueNames() ?? new string[0];
                foreach (var versionString in versions)
                {
                    // Value names that are not integers are skipped, as are versions of 95 and
                    // above.
                    if (!int.TryParse(versionString, out var version) ||
                        version >= StartingVersionWithThirdPartyDllRemoved)
                    {
                        continue;
                    }

                    // For each version of the product that is installed and less than the first version without third party dlls...

                    var productPrefix = productStateTrackingKey.GetValue(versionString)?.ToString();
                    if (string.IsNullOrWhiteSpace(productPrefix))
                    {
                        continue;
                    }

                    // E.g. value "90" with data "D:\Prod" gives "D:\Prod\Interconnect", and the
                    // IIS check below looks at "D:\Prod\Interconnect\Web".
                    var interconnectDirectory = FileSystemOperations.CombinePath(productPrefix, "Interconnect");

                    var interconnectDirectoryInfo = _fileSystemInfoFactory.GetDirectory(interconnectDirectory);
                    if (!interconnectDirectoryInfo.Exists || majorVersionsLazyLoad.Value.Contains(version))
                    {
                        // Directory doesn't exist or the version is still used by an instance
                        continue;
                    }

                    var interconnectStagingDirectory = FileSystemOperations.CombinePath(interconnectDirectory, "Web");
                    if (_isDirectoryUsedByIisApplicationDelegate.Invoke(interconnectStagingDirectory))
                    {
                        continue;
                    }

                    // The whole install directory is searched recursively, not only the Web
                    // subfolder checked above.
                    CleanStagingDirectory(interconnectDirectoryInfo);
                }
            }
        }

        /// <summary>
        /// Collects the major versions from instance key names ending in "-version", e.g.
        /// "Name-90.1.2" adds 90. Version.TryParse needs at least two components, so a name like
        /// "Name-90" adds nothing.
        /// </summary>
        private IReadOnlyCollection<int> GetInstanceMajorVersions()
        {
            var uniqueSubfolders = new HashSet<int>();
            using (SubscribeTo(_instanceRegistryHelper))
            {
                var instanceRegistryKeyNames = _instanceRegistryHelper.GetInterconnectInstanceRegistryKeyNames();
                foreach (var registeredInstance in instanceRegistryKeyNames)
                {
                    var parts = registeredInstance.Split('-');
                    if (parts.Length < 2)
                    {
                        continue;
                    }

                    var possibleVersion = parts[parts.Length - 1];
                    if (!Version.TryParse(possibleVersion, out var version))
                    {
                        continue;
                    }

                    uniqueSubfolders.Add(version.Major);
                }
            }
            return uniqueSubfolders;
        }

        private void CleanStagingDirectory(IDirectoryInfo interconnectStagingDirectoryInfo)
        {
            var atLeastOneFileDeleted = false;
            // Deletes every copy of the file in all subdirectories; a failed deletion is logged at
            // debug level and the loop continues.
            var iTextSharpDlls = interconnectStagingDirectoryInfo.EnumerateFiles(VendorFileToRemove, SearchOption.AllDirectories);
            foreach (var iTextSharpDll in iTextSharpDlls)
            {
                try
                {
                    iTextSharpDll.Delete();
                    atLeastOneFileDeleted = true;
                }
                catch (Exception ex)
                {
                    OnDebug(ex);
                }
            }

            if (atLeastOneFileDeleted)
            {
                OnDebug("Cleaned Interconnect staging directory " + interconnectStagingDirectoryInfo.FullName);
            }
        }
    }
}
