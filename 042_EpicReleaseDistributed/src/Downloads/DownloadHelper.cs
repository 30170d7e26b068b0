/*
 * Supplies download-related paths and helper objects, all rooted in a program data directory
 * obtained from a delegate. The delegate is called on every method call, so results follow
 * whatever directory it currently returns. Program Files and Epic paths are placed on that
 * directory's drive root. A hashed or unhashed destination provider and a real or skipping hash
 * verifier are chosen based on whether a hash was given.
 */
using Epic.Release.Administration;
using Epic.Release.Deployment;
using Epic.Release.IO;
using Epic.Release.Net;
using Epic.Release.Security;
using Epic.Release.Versioning;
using System;
using System.IO;

namespace Epic.Release.Distributed.Downloads
{
    /// <inheritdoc />
    /// <summary>
    /// Download Helper to be used when downloading files from a DownloadSource
    /// </summary>
    class DownloadHelper : IDownloadHelper
    {
        public const string DownloadDirectoryName = "Downloads";
        public const string ThirdPartyDownloadsDirectoryName = "ThirdParty";
        
        /// <summary>
        /// Invoked on each use rather than once, so it must keep returning a usable directory.
        /// </summary>
        private readonly Func<IDirectoryInfo> _programDataDirectory;

        public DownloadHelper(Func<IDirectoryInfo> getProgramDataDirectoryFunction)
        {
            _programDataDirectory = getProgramDataDirectoryFunction ?? throw new ArgumentNullException(nameof(getProgramDataDirectoryFunction));
        }

        /// <summary>
        /// For a program data directory on C:, this returns "C:\Program Files (x86)" on a 64-bit OS
        /// and "C:\Program Files" otherwise.
        /// </summary>
        public string GetDefault32BitProgramFilesDirectory()
        {
            var driveName = Path.GetPathRoot(_programDataDirectory().FullName);
            var programFilesDirectory = "Program Files";
            if (Environment.Is64BitOperatingSystem)
            {
                programFilesDirectory += " (x86)";
            }
            return FileSystemOperations.CombinePath(driveName, programFilesDirectory);
        }

        public string GetDefault64BitProgramFilesDirectory()
        {
            // Always "Program Files" on the program data drive, whatever the OS bitness.
            var driveName = Path.GetPathRoot(_programDataDirectory().FullName);
            var programFilesDirectory = "Program Files";
            return FileSystemOperations.CombinePath(driveName, programFilesDirectory);
        }

        public string GetEpicDirectory()
        {
            // For program data on D:, this gives "D:\Epic".
            var driveName = Path.GetPathRoot(_programDataDirectory().FullName);
            const string relativePath = "Epic";
            return FileSystemOperations.CombinePath(driveName, relativePath);
        }

        public IThirdPartyDownloadDestinationProvider GetThirdPartyFileDestinationProvider()
        {
            return new ThirdPartyFileDownloadDestinationProvider(GetThirdPartyDirectory().FullName);
        }

        /// <summary>
        /// Returns &lt;programData&gt;\Downloads\ThirdParty. The same path is the root of
        /// GetThirdPartyFileDestinationProvider.
        /// </summary>
        public IDirectoryInfo GetThirdPartyDirectory()
        {
            return new DirectoryInfoAdapter(FileSystemOperations.CombinePath(_programDataDirectory().FullName, DownloadDirectoryName,
                ThirdPartyDownloadsDirectoryName));
        }

        public IDownloadDestinationProvider GetDestinationProvider(IDestinationFileInfo input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            // Without a hash, files go directly into the Downloads folder. With a hash, the
            // hash-aware provider is used, which still reuses an existing file at the unhashed
            // location.
            if (string.IsNullOrWhiteSpace(input.FileHash))
            {
                return new NoHashDownloadDestinationProvider(input.FileName, _programDataDirectory().FullName);
            }

            return new DownloadDestinationProvider(input.FileName, _programDataDirectory().FullName, input.FileHash);
        }

        public IStreamHashVerifier GetStreamHashVerifier(string fileHash, HashAlgorithmType hashAlgorithmType)
        {
            // Hash checking is skipped unless both a known algorithm and a non-blank hash are
            // given. An Unknown algorithm with a hash, or a known algorithm with an empty hash,
            // therefore skips verification.
            IStreamHashVerifier hasher = new SkipHashVerificationHashVerifier();
            if (hashAlgorithmType != HashAlgorithmType.Unknown && !string.IsNullOrWhiteSpace(fileHash))
            {
                var referenceHashProvider = new PredefinedReferenceHashProvider(hashAlgorithmType, fileHash);
                hasher = new HexStringHashVerifier(referenceHashProvider, new HashAlgorithmFactory());
            }

            return hasher;
        }

        /// <summary>
        /// Creates a new DiskSpaceOperations for the given drive on each call.
        /// </summary>
        public IDiskSpaceOperations GetDiskSpaceOperations(string driveName)
        {
            return new DiskSpaceOperations(driveName);
        }
    }
}
