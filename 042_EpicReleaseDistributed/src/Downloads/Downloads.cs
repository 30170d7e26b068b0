using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Downloads.Models;
using Epic.Release.Distributed.Settings;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Threading;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using System.Runtime.InteropServices.ComTypes;

namespace Epic.Release.Distributed.Downloads
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Defines a cache download source with its cache check endpoints.
    /// </summary>
    public interface ICacheDownloadSourceConfiguration : ICdnDownloadSourceConfiguration, IPackageSourceConfiguration
    {
        /// <summary>
        /// Gets the endpoint used to check the cache for a package file.
        /// </summary>
        string CacheCheckEpicPackageFileEndpoint { get; }

        /// <summary>
        /// Gets the endpoints used to check the cache for third party files.
        /// </summary>
        List<ThirdPartyFullUrl> CacheCheckThirdPartyFileEndpoints { get; }
    }

    /// <summary>
    /// Defines methods to check file access on a distributed download source.
    /// </summary>
    public interface IDistributedDownloadSourceChecker<TConfiguration> : IAutomationObservable where TConfiguration : IPackageSourceConfiguration
    {
        /// <summary>
        /// Determines if a single file can be accessed from a distributed source.
        /// </summary>
        /// <param name="configuration">The <see cref="TConfiguration"/> used to build the transfer provider.</param>
        /// <param name="relativeFilePaths">The relative paths of the file to be checked on the source(s)</param>
        /// <returns>The result of attempting to build a transfer provider for <paramref name="configuration"/>.</returns>
        Task<TryResult<SingleDownloadSourceCheckResult>> CheckSingleFileAccessAsync(TConfiguration configuration, IReadOnlyList<string> relativeFilePaths);
    }

    /// <summary>
    /// Defines a factory class to creates <see cref="ITransferProvider"/> instances based on a given <see cref="TConfiguration"/>.
    /// </summary>
    /// <typeparam name="TConfiguration">The target type of <see cref="IPackageSourceConfiguration"/> to map to a <see cref="ITransferProvider"/>.</typeparam>
    public interface IDistributedDownloadSourceProviderFactory<TConfiguration> : IAutomationObservable where TConfiguration : IPackageSourceConfiguration
    {
        /// <summary>
        /// Gets a <see cref="ITransferProvider"/> based on <paramref name="configuration"/>.
        /// </summary>
        /// <param name="configuration">The <see cref="TConfiguration"/> used to build the transfer provider.</param>
        /// <param name="transferProviderConfiguration">A <see cref="ITransferProviderConfiguration"/> that specifies the download destination.</param>
        /// <param name="relativeFilePaths">The related folders of the file to be downloaded</param>
        /// <returns>The result of attempting to build a transfer provider for <paramref name="configuration"/>.</returns>
        Task<TryResult<ITransferProvider>> GetTransferProviderAsync(TConfiguration configuration,
            ITransferProviderConfiguration transferProviderConfiguration, IReadOnlyList<string> relativeFilePaths);
    }

    /// <summary>
    /// CdnDownloader helper interface
    /// </summary>
    public interface ICdnDownloaderHelper : IAutomationObservable
    {

        /// <summary>
        /// Helper function to download a file and retry as needed.
        /// </summary>
        /// <param name="destinationFile">The file that will be downloaded to</param>
        /// <param name="cancellationToken">token to cancel downloads if either it is cancelled directly or cancel all tokens are called for this job</param>
        /// <param name="addKuiperAuthorizationHeader">Whether or not to add the 'Kuiper-Authorization' header.</param>
        /// <returns>The result of the download.</returns>
        Task<DownloadFileResult> DownloadFileInternalAsync(IFileInfo destinationFile, CancellationToken cancellationToken, bool addKuiperAuthorizationHeader);

        /// <summary>
        /// Downloads from multiple thirdparty urls
        /// </summary>
        /// <param name="cancellationToken">token to cancel downloads if either it is cancelled directly or cancel all tokens are called for this job</param>
        /// <param name="addKuiperAuthorizationHeader">Whether or not to add the 'Kuiper-Authorization' header.</param>
        Task<List<DownloadFileResult>> DownloadMultipleThirdPartyFilesInternalAsync(CancellationToken cancellationToken, bool addKuiperAuthorizationHeader);
    }

    /// <summary>
    /// Builds the downloaders for a package file and its secondary third-party files. The returned
    /// list is already in the order downloads should be attempted, so callers should not re-sort
    /// it. Cancelling works on the job's download tokens through a separate input.
    /// </summary>
    internal interface IPackageFileDownloader : IAutomationObservable
    {
        /// <summary>
        /// Get downloaders in the download order
        /// </summary>
        Task<IReadOnlyList<IDownloader>> GetDownloaders(int packageFileId, List<ThirdPartyFilePathActionInfo> secondaryPackages, long jobId, CancellationToken cancellationToken);

        /// <summary>
        /// Cancel download
        /// </summary>
        Task CancelDownload(CancelDownloadTokensInput input, CancellationToken cancellationToken);
    }

    /// <summary>
    /// Factory for the Ecsm downloader. Unlike the cache factory, it needs no source
    /// configurations, job id or token canceler.
    /// </summary>
    internal interface IEcsmDownloaderFactory
    {
        /// <summary>
        /// One request produces one downloader, so each Ecsm download gets its own downloader
        /// instance.
        /// </summary>
        IDownloader GetEcsmDownloader(IDownloadRequest request);
    }

    /// <summary>
    /// Third Party File Scanner 
    /// </summary>
    public interface IThirdPartyFileScanner : IAutomationObservable
    {
        /// <summary>
        /// Checks third-party file hashes under the parent directory and returns a list of the same
        /// item type. Both flags have no default, so every caller must say whether this is the
        /// initial check and whether deletion is wanted.
        /// </summary>
        List<ThirdPartyFilePathActionInfo> VerifyThirdPartyFileHashes(List<ThirdPartyFilePathActionInfo> secondaryFilePaths, IDirectoryInfo parentDirectory, bool isInitialCheck, bool isShouldDoDelete);
    }

    /// <summary>
    /// A single download source. DownloadAsync writes to the destination file it is given.
    /// DownloadMultipleAsync takes no destination, so its targets come from how the downloader was
    /// built. Check SupportThirdPartyFileDownloads before handing it third-party work.
    /// </summary>
    internal interface IDownloader : IAutomationObservable
    {
        /// <summary>
        /// Async method to download the file
        /// </summary>
        Task<DistributedPackageDownloadResult> DownloadAsync(IFileInfo destinationFile, IStreamHashVerifier streamHashVerifier, CancellationToken cancellationToken = default);

        /// <summary>
        /// Async method to download multiple files, or a single file at a time.
        /// </summary>
        /// <param name="streamHashVerifier">The stream hash verifier.</param>
        /// <param name="jobId">The job identifier.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        Task<DistributedPackageDownloadResult> DownloadMultipleAsync(IStreamHashVerifier streamHashVerifier, long jobId, CancellationToken cancellationToken);

        /// <summary>
        /// Gets the value for whether the downloader supports third party file downloads.
        /// </summary>
        bool SupportThirdPartyFileDownloads { get; }
    }

    /// <summary>
    /// Builds cache downloaders only; the Ecsm and Nebula CDN downloaders come from their own
    /// factories.
    /// </summary>
    internal interface IDownloaderFactory
    {
        /// <summary>
        /// The CDN and Nebula CDN source lists and the other provider source ids are passed
        /// alongside the cache list. The canceler lets the downloader cancel download tokens for
        /// the job it belongs to.
        /// </summary>
        IDownloader GetCacheDownloader(IReadOnlyList<ICacheDownloadSourceConfiguration> cacheConfigurations, int packageFileId, long jobId, List<ThirdPartyFilePathActionInfo> secondaryFilePaths, IDownloadTokenCanceler downloadTokenCanceler, IReadOnlyCollection<int> otherProviderSources, IReadOnlyList<ICdnDownloadSourceConfiguration> cdnSources, IReadOnlyList<INebulaCdnDownloadSourceConfiguration> nebulaCdnSources);
    }

    /// <summary>
    /// Factory for Nebula CDN downloaders, kept separate from the cache factory.
    /// </summary>
    internal interface INebulaCdnDownloaderFactory
    {
        /// <summary>
        /// Takes a single configuration, so each Nebula CDN source gets its own downloader.
        /// </summary>
        IDownloader Get(INebulaCdnDownloadSourceConfiguration configuration);
    }

    /// <summary>
    /// Cancels a download token and tells
    /// the server so.
    /// </summary>
    public interface IDownloadTokenCanceler : IAutomationObservable
    {
        /// <summary>
        /// Cancels a download token and tells the fileserver so.
        /// </summary>
        /// <param name="input">The input for canceling download tokens.</param>
        Task CancelUnusedTokens(CancelUnusedDownloadTokensInput input);
    }

    /// <summary>
    /// Token helper interface
    /// </summary>
    public interface IDownloadTokenHelper : IAutomationObservable
    {
        /// <summary>
        /// Determines whether the token has expired 
        /// </summary>
        /// <param name="configuration">configuration that the token expiration will be determined</param>
        /// <param name="sourceName">source associated with the token status</param>
        bool HasTokenExpired(IPackageSourceConfiguration configuration, string sourceName);

        /// <summary>
        /// Delay until grant time
        /// </summary>
        Task DelayUntilGrantTimeAsync(IPackageSourceConfiguration configuration, string sourceName);
    }

    /// <summary>
    /// Interface to transfer file
    /// </summary>
    public interface ITransferProvider : IAutomationObservable
    {
        /// <summary>
        /// Method to transfer file
        /// </summary>
        Task<DownloadFileResult> DownloadFileAsync(IPackageSourceConfiguration packageSourceConfig, bool hasLoggedError);
    }

    /// <summary>
    /// Configuration shared by all transfer providers
    /// </summary>
    public interface ITransferProviderConfiguration
    {
        /// <summary>
        /// Gets the token used to cancel the transfer.
        /// </summary>
        CancellationToken CancellationToken { get; }

        /// <summary>
        /// Gets the file that will be downloaded to.
        /// </summary>
        IFileInfo DestinationFile { get; }
    }

    /// <summary>
    /// Two ways of moving bytes to the destination file in the shared configuration: a BITS
    /// transfer or a stream the caller supplies.
    /// IPackageSourceConfiguration.ThrottlingProviderPreference names which of the two a source
    /// prefers.
    /// </summary>
    internal interface ITransferProviderFactory
    {
        /// <summary>
        /// The BITS settings are passed separately from the shared destination and cancellation
        /// configuration.
        /// </summary>
        ITransferProvider GetBitsProvider(ITransferProviderConfiguration configuration, BitsTransferConfiguration bitsConfiguration);

        /// <summary>
        /// Downloads from a stream the caller has already opened, rather than through a BITS
        /// transfer.
        /// </summary>
        ITransferProvider GetStreamProvider(ITransferProviderConfiguration configuration, Stream sourceStream);
    }

    /// <summary>
    /// Downloader processor handles pre-download tasks
    /// </summary>
    public interface IDownloaderProcessor : IAutomationObservable
    {
        /// <summary>
        /// Runs the pre-download tasks for a package file
        /// </summary>
        /// <returns>A Distributed action status if there was a critical error while verifying third-party files.</returns>
        Task<DistributedActionStatus> RunEpicFilePreDownloadTasksAsync(ICdnDownloadSourceConfiguration downloadSourceConfiguration, CancellationToken cancellationToken);

        /// <summary>
        /// Runs the third party pre download tasks
        /// </summary>
        /// <param name="thirdPartyFileId">File ID. Logging purposes</param>
        /// <param name="downloadSourceConfiguration">configuration setting for package source</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        Task<DistributedActionStatus> RunThirdPartyPreDownloadTasksAsync(int thirdPartyFileId, ICdnDownloadSourceConfiguration downloadSourceConfiguration, CancellationToken cancellationToken);
    }

    /// <summary>
    /// Downloader helper to get the name of the file after we are done with download
    /// </summary>
    public interface IDownloadDestinationProviderHelper
    {
        /// <summary>
        /// Gets the final destination download path
        /// </summary>
        /// <param name="downloadDirectory">Direcotry that contains that all the downloaded files/folders</param>
        /// <param name="destinationPath">Where the download should destinate</param>
        /// <param name="fileHash">File has for the download file</param>
        /// <param name="fileName">File or folder name for the downloaded file</param>
        /// <returns>Full path where the download file should destinate</returns>
        string GetFinalDestinationPath(string downloadDirectory, string destinationPath, string fileHash, string fileName);
    }
}
