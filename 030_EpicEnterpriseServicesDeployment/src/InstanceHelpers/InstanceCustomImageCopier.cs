/*
 * Carries over image files that were added to the active instance's Web\Images folder into the
 * instance being activated. The staging instance with the same major version as the active
 * instance serves as the reference. Any file in the active images folder with no file of the same
 * name in the staging images folder is copied across, and files that staging also has are skipped.
 */
using System.IO;
using System.Linq;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceCustomImageCopier : AutomationObservableBase
    {
        private readonly InterconnectInstances.Instance _activeInstance;
        private readonly InterconnectInstances.Instance _instanceToActivate;
        private readonly SharedHelper _sharedHelper;

        public InstanceCustomImageCopier(InterconnectInstances.Instance activeInstance,
            InterconnectInstances.Instance instanceToActivate)
            : this(activeInstance, instanceToActivate, new SharedHelper())
        {
        }

        internal InstanceCustomImageCopier(InterconnectInstances.Instance activeInstance,
            InterconnectInstances.Instance instanceToActivate, SharedHelper sharedHelper)
        {
            _activeInstance = activeInstance ?? throw new System.ArgumentNullException(nameof(activeInstance));
            _instanceToActivate = instanceToActivate ?? throw new System.ArgumentNullException(nameof(instanceToActivate));
            _sharedHelper = sharedHelper ?? throw new System.ArgumentNullException(nameof(sharedHelper));
        }

        public void Run()
        {
            // The staging copy is chosen by the major version of the currently active instance,
            // not of the one being activated.
            var stagingLocation = GetStagingInstanceLocation(_activeInstance.Version.Major);

            var stagingLocationImagesPath = GetImagePath(stagingLocation);
            var currentActiveInstanceImagesPath = GetImagePath(_activeInstance.RootFolderPath);
            var currentInstanceToActivateImagesPath = GetImagePath(_instanceToActivate.RootFolderPath);

            CopyFileIfNotInStaging(stagingLocationImagesPath, currentActiveInstanceImagesPath, currentInstanceToActivateImagesPath);
        }

        /// <summary>
        /// Returns the location of the first staging instance whose DisplayVersion has this major,
        /// e.g. "10.2.1" for 10, and throws if there is none. System.Version needs at least
        /// major.minor, so a DisplayVersion such as "10" throws instead of matching.
        /// </summary>
        internal virtual string GetStagingInstanceLocation(int majorVersionToFind)
        {
            using (SubscribeTo(_sharedHelper))
            {
                foreach (var stagingInstance in _sharedHelper.GetStagingInstances())
                {
                    var stagingVersion = new System.Version(stagingInstance.DisplayVersion);
                    if (stagingVersion.Major == majorVersionToFind)
                    {
                        return stagingInstance.Location;
                    }
                }
            }

            throw new System.Exception($"Unable to locate instance with major version {majorVersionToFind}");
        }

        /// <summary>
        /// Only the top level of the active images folder is scanned, and files are compared by
        /// name only, so a staged file of the same name blocks the copy even if its contents
        /// differ.
        /// </summary>
        private static void CopyFileIfNotInStaging(string stagingLocationImagePath, string currentActivePath, string currentInstanceToActivatePath)
        {
            foreach (var file in Directory.EnumerateFiles(currentActivePath))
            {
                var fileName = file.Split(Path.DirectorySeparatorChar).Last();
                var fileInStagingPath = FileSystemOperations.CombinePath(stagingLocationImagePath, fileName);
                if (File.Exists(fileInStagingPath))
                {
                    continue;
                }

                var fileToCreatePath = FileSystemOperations.CombinePath(currentInstanceToActivatePath, fileName);
                FileSystemOperations.RobustFileCopy(file, fileToCreatePath);
            }
        }

        private static string GetImagePath(string basePath)
        {
            return FileSystemOperations.CombinePath(basePath, "Web\\Images");
        }
    }
}
