/*
 * Provides the steps for running an executable: finding a downloaded file by name and hash,
 * checking a file against an expected hash, and building an argument list. Hash checks and path
 * resolution are delegated to subscribed helper objects, so their diagnostics flow through this
 * observable. The parameterless constructor wires the client context's download helper, a default
 * verifier delegate and a new file locator.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Text;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Helper class for executing .exe's.
    /// </summary>
    internal class ExeHelper : AutomationObservableBase, IExeHelper
    {
        private readonly IDownloadHelper _downloadHelper;
        /// <summary>
        /// Builds the verifier from a stream hash verifier and a file, so a different verifier
        /// construction can be supplied through the internal constructor.
        /// </summary>
        private readonly Func<IStreamHashVerifier, IFileInfo, DownloadedFileHashVerifier> _fileHashVerifierFactory;
        private readonly IDistributedFileLocator _distributedFileLocator;

        /// <inheritdoc/>
        public ExeHelper()
            : this(
                  ClientContextFactory.GetClientContext().DownloadHelper,
                  (streamHashVerifier, destFile) => new DownloadedFileHashVerifier(streamHashVerifier, destFile),
                  new DistributedFileLocator())
        { }

        /// <inheritdoc/>
        internal ExeHelper(
            IDownloadHelper downloadDestinationProviderFactory,
            Func<IStreamHashVerifier,IFileInfo,DownloadedFileHashVerifier> fileHashVerifierFactory,
            IDistributedFileLocator distributedFileLocator)
        {
            _downloadHelper = downloadDestinationProviderFactory ?? throw new ArgumentNullException(nameof(downloadDestinationProviderFactory));
            _fileHashVerifierFactory = fileHashVerifierFactory ?? throw new ArgumentNullException(nameof(fileHashVerifierFactory));
            _distributedFileLocator = distributedFileLocator ?? throw new ArgumentNullException(nameof(distributedFileLocator));
        }

        /// <inheritdoc/>
        public IFileInfo GetDownloadedFile(string fileName, string fileHash)
        {
            // Returns the file that the download helper's provider reports for this name and hash;
            // nothing here checks that the file exists.
            IDownloadDestinationProvider provider = _downloadHelper.GetDestinationProvider(
                new DestinationFileInfo(fileName, fileHash));
            return provider.GetDestinationFile();
        }

        /// <inheritdoc/>
        public void ValidateHash(IFileInfo fileInfo, HashAlgorithmValuePair hashInfo)
        {
            OnVerbose("Validating " + fileInfo.FullName);
            // Hash the downloaded file and see if it matches the expected value
            IStreamHashVerifier hashVerifier = _downloadHelper.GetStreamHashVerifier(hashInfo.Hash, hashInfo.AlgorithmType);
            DownloadedFileHashVerifier downloadedFileHashVerifier = _fileHashVerifierFactory.Invoke(hashVerifier, fileInfo);
            using (SubscribeTo(downloadedFileHashVerifier))
            {
                // A mismatch throws a plain Exception naming the file, so the success message
                // below is logged only for a verified file.
                if (!downloadedFileHashVerifier.VerifyHash())
                {
                    throw new Exception("Failed to validate package file " + fileInfo.FullName);
                }
            }
            OnVerbose(fileInfo.FullName + " validated successfully");
        }

        /// <inheritdoc/>
        public IReadOnlyList<string> GetAllParameters(
            IReadOnlyCollection<string> staticArguments,
            IReadOnlyCollection<IDistributedFileInfo> dynamicArguments)
        {
            var allParameters = new List<string>();

            // Static arguments come first in their given order, followed by the resolved dynamic
            // paths; either collection may be null and is skipped, so both null gives an empty
            // list.
            if (staticArguments != null)
            {
                OnDebug("Adding static parameters " + StringFormatter.FormatCommaDelimited(staticArguments));
                allParameters.AddRange(staticArguments);
            }

            if (dynamicArguments != null)
            {
                // One subscription covers the whole loop, so diagnostics from every ResolvePath
                // call are forwarded. Example: static '-q' plus one dynamic entry resolving to
                // C:\Data\a.txt yields '-q', 'C:\Data\a.txt'.
                using (SubscribeTo(_distributedFileLocator))
                {
                    foreach (IDistributedFileInfo dynamicArgument in dynamicArguments)
                    {
                        string dynamicPath = _distributedFileLocator.ResolvePath(dynamicArgument);
                        OnDebug("Adding dynamic parameter " + dynamicPath);
                        allParameters.Add(dynamicPath);
                    }
                }
            }

            return allParameters;
        }
    }
}
