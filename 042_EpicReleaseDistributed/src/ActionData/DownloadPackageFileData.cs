using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Download package file distributed action data.  Downloads a package file in a checked out directory.
/// </summary>
/// <inheritdoc />
[Serializable]
public class DownloadPackageFileData : DownloadFileData,
    IDownloadPackageFileData
{
    /// <summary>
    /// Holds the database primary key for the content of the package file
    /// </summary>
    public int PackageFileId { get; set; }

    /// <summary>
    /// Remaining disk space in gigabytes warning threshold.
    /// </summary>
    public int RemainingDiskSpaceInGbWarningThreshold { get; set; }
}
