using System;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Data structure that holds downgrade action context information.  This will be stored for a downgrade job.
/// </summary>
[Serializable]
public class DowngradeData
{
    /// <summary>
    /// The downgrade argument to use when an install needs to downgrade.
    /// </summary>
    public string DowngradeCommandArg { get; set; }

    /// <summary>
    /// The lowest version that can be downgraded from, or null if any version can be downgraded from.
    /// </summary>
    public PackageVersion MinimumDowngradeableVersion { get; set; }

    /// <summary>
    /// Flags whether a downgrade check is required or not.  Applies to .exe, not .msi.
    /// </summary>
    public bool RequiresDowngradeCheck { get; set; }

    /// <summary>
    /// The path to the location of the version property that is checked for downgrades.
    /// </summary>
    public string CurrentVersionPath { get; set; }

    /// <summary>
    /// The value name of the version property that is checked for downgrades.
    /// </summary>
    public string CurrentVersionValueName { get; set; }

    /// <summary>
    /// Version of the install that is trying to be performed.
    /// </summary>
    public PackageVersion NewVersion { get; set; }
}
