using System;
using Epic.Release.Administration.Shortcuts;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Features helper methods for adding shortcuts for a package.
    /// </summary>
    public static class ShortcutHelper
    {
        /// <summary>
        /// Adds all shortcuts for a package.
        /// </summary>
        /// <param name="package">Package to add all shortcuts to.</param>
        public static void AddShortcutInstallers(DeploymentPackage package)
        {
            if (package == null) throw new ArgumentNullException(nameof(package));

            // Each shortcut's key and value go straight to AddShortcutInstaller, in the order
            // GetShortcuts returns them.
            foreach (var entry in package.AggregatePackageInfo.GetShortcuts())
            {
                package.AddShortcutInstaller(entry.Key, entry.Value);
            }
        }
    }
}
