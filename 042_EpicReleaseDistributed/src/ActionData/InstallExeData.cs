using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Install exe distributed action data.  Installs an exe package that has been downloaded.
/// </summary>
/// <inheritdoc />
[Serializable]
public class InstallExeData : InstallExeHelperData,
    IInstallExeData,
    IDownloadPackageFileData
{
    /// <summary>
    /// The arguments to pass to the command line when installing
    /// </summary>
    public string CommandArgs { get; set; }

    /// <summary>
    /// Holds the database primary key for the content of the package file
    /// </summary>
    public int PackageFileId { get; set; }

    /// <summary>
    /// Remaining disk space in gigabytes warning threshold.
    /// </summary>
    public int RemainingDiskSpaceInGbWarningThreshold { get; set; }

    /// <summary>
    /// Whether the install is forced onto the same drive as the agent
    /// </summary>
    public bool ForceSameDriveAsAgent { get; set; }

    /// <summary>
    /// The command argument key that carries the install location
    /// </summary>
    public string InstallLocationArgKey { get; set; }

    /// <summary>
    /// Downgrade context for the install
    /// </summary>
    public DowngradeData DowngradeData { get; set; }
}
