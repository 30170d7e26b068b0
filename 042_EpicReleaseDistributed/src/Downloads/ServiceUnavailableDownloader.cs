/*
 * A downloader that never transfers anything. Both download methods return an already completed
 * task whose result has no package source ID and a ServerBusy status, and every argument is
 * ignored. ShouldLogDownloadStatistics is left false. SupportThirdPartyFileDownloads reports true.
 */
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Distributed.Downloads.Models;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Net;
using Epic.Release.Security;
using Epic.Release.Versioning;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.Downloads
{
    internal class ServiceUnavailableDownloader : AutomationObservableBase, IDownloader
    {
        public bool SupportThirdPartyFileDownloads => true;
        
        public Task<DistributedPackageDownloadResult> DownloadAsync(IFileInfo destinationFile, IStreamHashVerifier streamHashVerifier,
            CancellationToken cancellationToken)
        {
            // The cancellation token is not observed; the result is available at once.
            return Task.FromResult(
                new DistributedPackageDownloadResult()
            {
                PackageSourceId = null,
                ActionStatus = DistributedActionStatus.ServerBusy
            });
        }

        /// <summary>
        /// Returns the same ServerBusy result as DownloadAsync, whatever the job ID.
        /// </summary>
        public Task<DistributedPackageDownloadResult> DownloadMultipleAsync(IStreamHashVerifier streamHashVerifier, long jobId,
            CancellationToken cancellationToken)
        {
            return Task.FromResult(
                new DistributedPackageDownloadResult()
                {
                    PackageSourceId = null,
                    ActionStatus = DistributedActionStatus.ServerBusy
                });
        }
    }
}
