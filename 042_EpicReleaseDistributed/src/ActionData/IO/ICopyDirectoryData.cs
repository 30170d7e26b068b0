using Epic.Release.IO;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData.IO
{
    public interface ICopyDirectoryData : IDistributedActionData
    {
        RobustDirectoryCopyOptions CopyOptions { get; }
        bool DeleteBeforeCopy { get; }
        IDistributedFileInfo DestinationDirectory { get; }
        IDistributedFileInfo SourceDirectory { get; }
    }
}
