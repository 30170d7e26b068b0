using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.Downloads.Models;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.Downloads
{
    /// <summary>
    /// The downloaders of a package file, in the order to try them. The cache, CDN and file-system sources need
    /// downloaders that exist nowhere, so the list holds the management server (ECSM) alone; it gives
    /// out no download tokens, so there are none to cancel afterwards.
    /// </summary>
    internal class PackageFileDownloader : AutomationObservableBase, IPackageFileDownloader
    {
        private readonly IEcsmDownloaderFactory _ecsmDownloaderFactory;

        public PackageFileDownloader()
            : this(new EcsmDownloaderFactory())
        {
        }

        internal PackageFileDownloader(IEcsmDownloaderFactory ecsmDownloaderFactory)
        {
            _ecsmDownloaderFactory = ecsmDownloaderFactory;
        }

        public Task<IReadOnlyList<IDownloader>> GetDownloaders(int packageFileId, List<ThirdPartyFilePathActionInfo> secondaryPackages, long jobId, CancellationToken cancellationToken)
        {
            IReadOnlyList<IDownloader> downloaders = new List<IDownloader>
            {
                _ecsmDownloaderFactory.GetEcsmDownloader(new DownloadPackageFile(packageFileId, jobId, cancellationToken))
            };
            return Task.FromResult(downloaders);
        }

        public Task CancelDownload(CancelDownloadTokensInput input, CancellationToken cancellationToken)
        {
            OnDebug($"No download tokens to cancel for package file {input?.PackageFileId}.");
            return Task.CompletedTask;
        }
    }
}
