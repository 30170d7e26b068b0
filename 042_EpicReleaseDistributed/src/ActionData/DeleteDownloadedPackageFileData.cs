namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Distributed action data for delete predownloaded package action.
/// This action deletes the downloaded package file that is no longer needed after the install has completed so that disk space is not unnecessarily used.
/// </summary>
public class DeleteDownloadedPackageFileData : IDistributedActionData
{
    /// <summary>
    /// The file name of the downloaded file.
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// The checksum of the package
    /// </summary>
    public string FileHash { get; set; }

    /// <summary>
    /// The configured behavior to execute when a file does not delete.
    /// </summary>
    public FileNotDeletedBehavior FileNotDeletedBehavior { get; set; }
}
