/*
 * Groups the installer types that are upgraded through an upgrade console.
 */
using System.Collections.Generic;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// Helper class for determining how the selected upgradeable object will be upgraded.
    /// </summary>
    public static class InstallerTypeHelper
    {
        /// <summary>
        /// Each read builds a new set of eleven installer types, so callers may change the returned
        /// set without affecting later reads.
        /// </summary>
        public static ISet<InstallerType> UpgradeConsoleTypes
        {
            get
            {
                return new HashSet<InstallerType>
                {
                    InstallerType.EnvUpgMajorRelease,
                    InstallerType.EnvUpgReleaseUtility,
                    InstallerType.EnvUpgSpecialUpdate,
                    InstallerType.NoSourceEnvUpgMajorRelease,
                    InstallerType.NoSourceEnvUpgSpecialUpdate,
                    InstallerType.NoSourceReleaseUtility,
                    InstallerType.ServerReleaseContentSubscription,
                    InstallerType.NoSourceRELPREOnly,
                    InstallerType.NoSourceLicenseOnly,
                    InstallerType.ServerReleasePrecompiledContentSubscription,
                    InstallerType.ServerReleasePrecompiledPlatformUpgradeSupplemental
                };
            }
        }
    }
}
