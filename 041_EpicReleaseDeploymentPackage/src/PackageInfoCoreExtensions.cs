using Epic.Release.Administration;

namespace Epic.Release.Deployment.Package {
    public static class PackageInfoCoreExtensions {
        public static InstallerType PackageType(this IPackageInfoCore core) {
            // First check if Core is custom because custom packages are both custom and base
            if (core.IsCustom) {
                return InstallerType.CustomPack;
            }

            // Anything that is neither custom nor base is treated as a pack.
            return core.IsBase ? InstallerType.EpicBase : InstallerType.EpicPack;
        }
    }
}
