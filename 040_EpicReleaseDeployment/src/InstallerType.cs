/*
 * Lists installer kinds with explicit numbers, where Unknown at -1 means not yet set.
 */
using System;

namespace Epic.Release.Deployment
{
    /// <summary>
    ///     Types of installers.
    /// </summary>
    [Serializable]
    public enum InstallerType
    {
        /// <summary>
        ///     Uninitialized.
        /// </summary>
#pragma warning disable SA1602
#pragma warning disable CS1591
        Unknown = -1,

        /// <summary>
        /// Members count up from zero without gaps through 18, so a new kind should take the next
        /// free number, keeping existing serialized values unchanged.
        /// </summary>
        EpicPack = 0,
        EpicBase = 1,
        MSI = 2,
        ClientPack = 3,
        EnvUpgMajorRelease = 4,
        EnvUpgSpecialUpdate = 5,
        EnvUpgReleaseUtility = 6,
        CustomPack = 7,
        Exe = 8,
        EpxSig = 9,
        NoSourceEnvUpgMajorRelease = 10,
        NoSourceEnvUpgSpecialUpdate = 11,
        NoSourceReleaseUtility = 12,
        InstaServer = 13,
        ServerReleaseContentSubscription = 14,
        NoSourceRELPREOnly = 15,
        NoSourceLicenseOnly = 16,
        ServerReleasePrecompiledContentSubscription = 17,
        ServerReleasePrecompiledPlatformUpgradeSupplemental = 18
#pragma warning restore CS1591
#pragma warning restore SA1602
    }
}
