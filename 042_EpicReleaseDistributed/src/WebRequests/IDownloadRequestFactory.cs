using Epic.Release.Distributed.ActionData;
using System.Threading;


namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Contract for object to get the file from download request.
    /// </summary>
    public interface IDownloadRequestFactory
    {
        /// <summary>
        /// This method is used for getting the files.
        /// </summary>
        /// <param name="downloadFileData"> Download File data containing URL and file destination info.</param>
        /// <param name="jobId">This can be any value, and used in Kuiper Server logging to track dowload url links to jobs</param>
        /// <param name="cancellationToken">To halt operation</param>
        IDownloadRequest GetDownloadRequest(IDownloadFileData downloadFileData, long? jobId, CancellationToken cancellationToken);
    }
}
