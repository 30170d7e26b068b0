/*
 * Checks the hashes of a set of downloaded files at their destination paths. For each file, it
 * resolves the destination from the name and hash through the download helper. It then builds a
 * single-file verifier from the stream hash verifier for that file's hash and algorithm and relays
 * the verifier's messages. The results are combined so that one failure makes the whole check
 * fail.
 */
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.ActionWorkers
{
    internal class DownloadedFilesHashVerifier : AutomationObservableBase
    {
        private readonly IEnumerable<DownloadFileData> _downloadedFileData;
        private readonly IDownloadHelper _downloadHelper;

        public DownloadedFilesHashVerifier(IEnumerable<DownloadFileData> downloadedFileData, IDownloadHelper downloadHelper)
        {
            _downloadedFileData = downloadedFileData ?? throw new ArgumentNullException(nameof(downloadedFileData));
            _downloadHelper = downloadHelper ?? throw new ArgumentNullException(nameof(downloadHelper));
        }

        public bool VerifyHashes()
        {
            bool passed = true;

            // An empty collection skips the loop, and the method returns true.
            foreach (DownloadFileData downloadedFile in _downloadedFileData)
            {
                var fileInfo = new DestinationFileInfo(downloadedFile.FileName, downloadedFile.FileHash);
                IDownloadDestinationProvider destinationProvider = _downloadHelper.GetDestinationProvider(fileInfo);
                var verifier = new DownloadedFileHashVerifier(_downloadHelper.GetStreamHashVerifier(downloadedFile.FileHash, downloadedFile.FileHashAlgorithm), destinationProvider.GetDestinationFile());

                // The subscription is disposed after each file, so each verifier's messages are
                // relayed only while that file is checked.
                using (SubscribeTo(verifier))
                {
                    // We are AND'ing the existing pass variable with the result of verification
                    // We do this so that all files are checked, logging to the user with AutomationEvents,
                    // before signaling failure.
                    passed = verifier.VerifyHash() && passed;
                }
            }

            // This is true only when every file passed verification.
            return passed;
        }
    }
}
