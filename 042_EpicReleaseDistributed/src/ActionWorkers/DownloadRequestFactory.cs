using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.WebRequests;
using System;
using System.Threading;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// A factory for creating a new IDownloadRequest implementation based on the type of
    /// downloadFileData parameter.
    /// </summary>
    public class DownloadRequestFactory : IDownloadRequestFactory
    {
        /// <summary>
        /// Gets the download request.
        /// </summary>
        /// <param name="downloadFileData">The download file data.</param>
        /// <param name="jobId">The job identifier.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>
        /// IDownloadRequest.
        /// </returns>
        /// <exception cref="System.NotImplementedException">Thrown when the type of the file data is not supported.</exception>
        public IDownloadRequest GetDownloadRequest(IDownloadFileData downloadFileData, long? jobId, CancellationToken cancellationToken)
        {
            // Checks run in order and the first match wins. Data of any other type reaches the
            // throw below.
            if (downloadFileData is DownloadApplicationFileData applicationFileData)
            {
                // Only application-file requests pass IgnoreMaxConnectionLimit through.
                return new DownloadApplicationFile(applicationFileData.ApplicationFileId, jobId, cancellationToken, applicationFileData.IgnoreMaxConnectionLimit);
            }

            if (downloadFileData is DownloadFeaturePackageData featurePackageData)
            {
                return new DownloadFeaturePackage(featurePackageData.FeatureId, jobId, cancellationToken);
            }

            if (downloadFileData is DownloadPackageFileData packageFileData)
            {
                return new DownloadPackageFile(packageFileData.PackageFileId, jobId, cancellationToken);
            }

            // A null argument matches no pattern and reaches this line, where GetType throws
            // NullReferenceException.
            throw new NotImplementedException($"{nameof(DownloadRequestFactory)} does not implement creating a download request for file data of type {downloadFileData.GetType()}");
        }
    }
}
