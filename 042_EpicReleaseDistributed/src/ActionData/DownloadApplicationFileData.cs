using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Distributed action data for download application action.
/// Downloads the application file directly from the database using a job.
/// </summary>
/// <inheritdoc />
[Serializable]
public class DownloadApplicationFileData : DownloadFileData,
    IDownloadApplicationFileData
{
    /// <summary>
    /// Holds the database primary key for the content of the application file
    /// </summary>
    public int ApplicationFileId { get; set; }

    /// <summary>
    /// Ignore the max connection check for the package file service.  This should ONLY be used
    /// for non-package file service downloading in services which require parallel downloads (i.e. HLD).
    /// </summary>
    public bool IgnoreMaxConnectionLimit { get; set; }
}
