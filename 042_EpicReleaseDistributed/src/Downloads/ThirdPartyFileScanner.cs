using System;
using System.Collections.Generic;
using System.IO;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Distributed.Downloads
{
    /// <summary>
    /// Checks the third-party files a package needs against what is already in the third-party folder (each file at
    /// the place <see cref="ThirdPartyFileDownloadDestinationProvider"/> gives it) and returns those still to be
    /// downloaded: missing, or present with another hash. The hash's length names its algorithm (32 hex digits MD5,
    /// 64 SHA-256).
    /// </summary>
    public class ThirdPartyFileScanner : AutomationObservableBase, IThirdPartyFileScanner
    {
        private readonly HashAlgorithmFactory _hashAlgorithmFactory;

        public ThirdPartyFileScanner()
            : this(new HashAlgorithmFactory())
        {
        }

        internal ThirdPartyFileScanner(HashAlgorithmFactory hashAlgorithmFactory)
        {
            _hashAlgorithmFactory = hashAlgorithmFactory ?? throw new ArgumentNullException(nameof(hashAlgorithmFactory));
        }

        public List<ThirdPartyFilePathActionInfo> VerifyThirdPartyFileHashes(List<ThirdPartyFilePathActionInfo> secondaryFilePaths, IDirectoryInfo parentDirectory, bool isInitialCheck, bool isShouldDoDelete)
        {
            var toDownload = new List<ThirdPartyFilePathActionInfo>();
            if (secondaryFilePaths == null)
            {
                return toDownload;
            }

            var destinationProvider = new ThirdPartyFileDownloadDestinationProvider(parentDirectory.FullName);
            foreach (var file in secondaryFilePaths)
            {
                IFileInfo destination = destinationProvider.GetDestinationFile(Path.GetFileName(file.FilePath), file.FileHash);
                if (!destination.Exists)
                {
                    if (isInitialCheck)
                    {
                        OnVerbose($"Third-party file {file.Id} ({file.FilePath}) is not on this machine yet.");
                    }

                    toDownload.Add(file);
                    continue;
                }

                if (HasHash(destination, file.FileHash))
                {
                    OnVerbose($"Third-party file {file.Id} ({file.FilePath}) is present and valid.");
                    continue;
                }

                OnVerbose($"Third-party file {file.Id} ({file.FilePath}) does not have the expected hash.");
                if (isShouldDoDelete)
                {
                    if (!FileSystemOperations.RobustDeleteFile(destination.FullName, out string error))
                    {
                        OnWarning($"Unable to remove \"{destination.FullName}\": {error}");
                    }
                }

                toDownload.Add(file);
            }

            return toDownload;
        }

        private bool HasHash(IFileInfo file, string expectedHash)
        {
            var algorithm = (expectedHash ?? string.Empty).Trim().Length == 32 ? HashAlgorithmType.MD5 : HashAlgorithmType.Sha256;
            var verifier = new FileHashVerifier(new HexStringHashVerifier(new PredefinedReferenceHashProvider(algorithm, expectedHash), _hashAlgorithmFactory), file);
            return verifier.VerifyHash();
        }
    }
}
