using System.Collections.Generic;

namespace Epic.Release.Distributed.ActionData
{
    public interface IReferenceDownloadedFiles
    {
        IDictionary<string, DownloadFileData> FilesReferenced { get; }
    }
}
