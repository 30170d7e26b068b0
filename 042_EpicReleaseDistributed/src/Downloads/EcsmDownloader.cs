using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Downloads.Models;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Distributed.Downloads
{
    /// <summary>
    /// Downloads one file from the management server (ECSM) itself: the request's answer is written to a partial
    /// file beside the destination, its hash checked, and only a file that passes becomes the destination file.
    /// The server hands out no third-party files this way.
    /// </summary>
    internal class EcsmDownloader : AutomationObservableBase, IDownloader
    {
        internal const string PartialExtension = ".partial";

        private readonly IDownloadRequest _request;
        private readonly IWebRequestRunner _webRequestRunner;

        public EcsmDownloader(IDownloadRequest request)
            : this(request, ClientContextFactory.GetClientContext().WebRequestRunner)
        {
        }

        internal EcsmDownloader(IDownloadRequest request, IWebRequestRunner webRequestRunner)
        {
            _request = request ?? throw new ArgumentNullException(nameof(request));
            _webRequestRunner = webRequestRunner ?? throw new ArgumentNullException(nameof(webRequestRunner));
        }

        public bool SupportThirdPartyFileDownloads => false;

        public async Task<DistributedPackageDownloadResult> DownloadAsync(IFileInfo destinationFile, IStreamHashVerifier streamHashVerifier, CancellationToken cancellationToken = default)
        {
            if (destinationFile == null)
            {
                throw new ArgumentNullException(nameof(destinationFile));
            }

            if (streamHashVerifier == null)
            {
                throw new ArgumentNullException(nameof(streamHashVerifier));
            }

            OnVerbose(_request.ToString());
            Directory.CreateDirectory(destinationFile.DirectoryName);
            string partialPath = destinationFile.FullName + PartialExtension;
            bool verified;
            try
            {
                using (var stream = new FileStream(partialPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    _request.DestinationStream = stream;
                    await _webRequestRunner.ExecuteWebRequest(_request).ConfigureAwait(false);
                    cancellationToken.ThrowIfCancellationRequested();
                    stream.Position = 0;
                    verified = streamHashVerifier.VerifyHash(stream);
                }
            }
            finally
            {
                _request.DestinationStream = null;
            }

            if (!verified)
            {
                File.Delete(partialPath);
                OnError(new ErrorData(new InvalidDataException($"The file downloaded for \"{destinationFile.FullName}\" does not have the expected hash."),
                    string.Empty, ErrorDataType.Value, destinationFile.FullName));
                return new DistributedPackageDownloadResult { ActionStatus = DistributedActionStatus.Error };
            }

            if (File.Exists(destinationFile.FullName))
            {
                File.Delete(destinationFile.FullName);
            }

            File.Move(partialPath, destinationFile.FullName);
            destinationFile.Refresh();
            OnVerbose($"Downloaded and verified \"{destinationFile.FullName}\".");
            return new DistributedPackageDownloadResult { ActionStatus = DistributedActionStatus.Success };
        }

        public Task<DistributedPackageDownloadResult> DownloadMultipleAsync(IStreamHashVerifier streamHashVerifier, long jobId, CancellationToken cancellationToken)
        {
            throw new NotSupportedException("The management server's own downloads carry no third-party files.");
        }
    }

    /// <summary>
    /// One <see cref="EcsmDownloader"/> a request.
    /// </summary>
    internal class EcsmDownloaderFactory : IEcsmDownloaderFactory
    {
        public IDownloader GetEcsmDownloader(IDownloadRequest request)
        {
            return new EcsmDownloader(request);
        }
    }
}
