using Epic.Release.Distributed.IO;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionData.IO;

/// <summary>
/// Distributed action data for performing a copy directory operation on an agent.
/// </summary>
public class CopyDirectoryData : ICopyDirectoryData
{
    /// <summary>
    /// Source directory on agent.
    /// </summary>
    public IDistributedFileInfo SourceDirectory { get; set; }

    /// <summary>
    /// Destination directory on agent.
    /// </summary>
    public IDistributedFileInfo DestinationDirectory { get; set; }

    /// <summary>
    /// Indicates if the target will be deleted before copying.  If target does not exist it will create the directory.
    /// </summary>
    public bool DeleteBeforeCopy { get; set; }

    /// <summary>
    /// The copy options to use.
    /// </summary>
    public RobustDirectoryCopyOptions CopyOptions { get; set; }
}
