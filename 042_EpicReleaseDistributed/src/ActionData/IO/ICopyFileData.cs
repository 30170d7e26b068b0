using System.Collections.Generic;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData.IO
{
    public interface ICopyFileData : IDistributedActionData
    {
        IDistributedFileInfo DestinationDirectory { get; }
        IEnumerable<string> SearchPatterns { get; }
        IDistributedFileInfo SourceDirectory { get; }
    }
}
