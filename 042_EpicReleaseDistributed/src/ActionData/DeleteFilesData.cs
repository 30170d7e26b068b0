using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// ** DEPRECATED **  SEE Epic.Release.Distributed.IO.DeleteFilesData
///
/// Delete files distributed action data.  Deletes specified files from a specified directory.
/// </summary>
/// <inheritdoc />
[Serializable]
[Obsolete("Use IO\\DeleteFilesData which has more advanced options")]
public class DeleteFilesData : DistributedActionDataBase
{
    /// <summary>
    /// Registry key for the directory that is to have the file(s) in it deleted
    /// </summary>
    public string DirectoryRegKeyPath { get; set; }

    /// <summary>
    /// Registry value for the directory that is to have the file(s) in it deleted
    /// </summary>
    public string DirectoryRegValueName { get; set; }

    /// <summary>
    /// A subpath, if any, that is to be appended after the registry key path if <see cref="DirectoryRegKeyPath"/> is not null.
    /// </summary>
    public string DirectorySubpath { get; set; }

    /// <summary>
    /// Whether or not the action suceeds if the directory being copied to does not exist.
    /// </summary>
    public bool SucceedOnNoDirectory { get; set; }

    /// <summary>
    /// Whether the 64-bit or 32-bit registry should be followed on 64-bit systems
    /// </summary>
    public bool Use64BitRegistryIfAvailable { get; set; }

    /// <summary>
    /// Whether or not to delete files from subdirectories.
    /// </summary>
    public bool IncludeSubdirectories { get; set; }

    /// <summary>
    /// The file name to be combined with the directory from earlier to make the entire file path for deletion.  Wildcards should be used if more than one file is being deleted.
    /// </summary>
    public string FileNameMatchPattern { get; set; }

    /// <summary>
    /// The configured behavior to execute when a file does not delete.
    /// </summary>
    public FileNotDeletedBehavior FileNotDeletedBehavior { get; set; }
}
