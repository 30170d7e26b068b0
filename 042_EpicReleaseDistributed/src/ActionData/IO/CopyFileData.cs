using System.Collections.Generic;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData.IO;

/// <summary>
/// Distributed action data for performing a copy file operation on an agent.
/// </summary>
public class CopyFileData : ICopyFileData
{
    /// <summary>
    /// Source directory on agent.
    /// </summary>
    public IDistributedFileInfo SourceDirectory { get; set; }

    /// <summary>
    /// Search patterns to find files for copying.
    /// </summary>
    public IEnumerable<string> SearchPatterns { get; set; }
    
    /// <summary>
    /// Destination directory on agent.
    /// </summary>
    public IDistributedFileInfo DestinationDirectory { get; set; }
}
