using System;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// Types of Installers
    /// </summary>
    /// <remarks>
    /// These names aren't the best, but are a legacy leftover, and are now
    /// also used by the AUS and Kuiper. Try to leave the names alone.
    /// </remarks>
    [Serializable]
    public enum InstallerType
    {
        /// <summary>
        /// Unknown - Indicates some unknown type
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Epic Pack - A package that an Epic Installer understands
        /// </summary>
        EpicPack = 0,

        /// <summary>
        /// Epic Base Module - A package formerly handled by the Epic Base Installer
        /// </summary>
        EpicBase = 1,

        /// <summary>
        /// MSI - Installs via the Windows MSI framework
        /// </summary>
        // ReSharper disable once InconsistentNaming
        MSI = 2,

        /// <summary>
        /// Client Pack - A package handled by the Epic Patch Installer
        /// </summary>
        ClientPack = 3,

        /// <summary>
        /// Major Environment Upgrade - Changes the version of the Epic database
        /// </summary>
        EnvUpgMajorRelease = 4,

        /// <summary>
        /// Environment Upgrade Regular Upgrade - Small changes and hot fixes made to the database
        /// </summary>
        EnvUpgSpecialUpdate = 5,

        /// <summary>
        /// Epic Release Utility Upgrade - Updates the Epic software used to maintain the environment
        /// </summary>
        EnvUpgReleaseUtility = 6,

        /// <summary>
        /// Custom Pack - Any package that will be handled by the customer
        /// </summary>
        CustomPack = 7,

        /// <summary>
        /// EXE - Generic EXE that takes local installation only
        /// </summary>
        Exe = 8,

        /// <summary>
        /// Epic Signed Installer - Epic signed PowerShell scripts that
        /// can be used for installing products
        /// </summary>
        EpxSig = 9,
        
        /// <summary>
        /// No DB Source Major Release - Still contains the actual implementation, but no SQL source
        /// </summary>
        NoSourceEnvUpgMajorRelease = 10,

        /// <summary>
        /// No DB Source Special Update - Still contains the actual implementation, but no SQL source
        /// </summary>
        NoSourceEnvUpgSpecialUpdate = 11,

        /// <summary>
        /// No DB Source Release Utility - Sill contains the actual implementation, but no SQL source
        /// </summary>
        NoSourceReleaseUtility = 12,

        /// <summary>
        /// InstaServer that will be handled by the Instaserver Installer
        /// </summary>
        InstaServer = 13,

        /// <summary>
        /// Release Content Subscription - Release Content/Package targeted at Release-Content Subscription
        /// </summary>
        ServerReleaseContentSubscription = 14,

        /// <summary>
        /// No Source DB Release PRE Only - Still contains the actual implementation, but no SQL source used for RELPRE
        /// </summary>
        NoSourceRELPREOnly = 15,

        /// <summary>
        /// No Source DB Release License Only - Still contains the actual implementation, but no SQL source used for
        /// AddLicense
        /// </summary>
        NoSourceLicenseOnly = 16,

        /// <summary>
        /// The server release precompiled content subscription
        /// </summary>
        ServerReleasePrecompiledContentSubscription = 17,

        /// <summary>
        /// The server release precompiled platform upgrade supplemental
        /// </summary>
        ServerReleasePrecompiledPlatformUpgradeSupplemental = 18,
    }
}
