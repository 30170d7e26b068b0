using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Epic.Release.Deployment.Package.Adapters;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Security.Signatures;
using Epic.Release.Security.Signatures.Certificates;
using Epic.Release.Security.Signatures.Exemptions;
using Epic.Release.Security.Signatures.Validation;
using Epic.Release.Security.Signatures.ValidatorFactories;
using Epic.Release.Data;
using Epic.Release.Versioning;
using Microsoft.Deployment.Compression.Cab;

namespace Epic.Release.Deployment.Package
{
    /// <summary> Metadata Executable package parser. </summary>
    internal class MetadataExecutablePackageParser : PackageParserBase
    {
        private readonly IMetadataExecutablePackageParserHelper _helper;
        private readonly IStreamReaderFactory _streamReaderFactory;

        private const string UtilityExe = "utility.exe";
        private const string PackageInfoConfig = "PackageInfo.config";
        private const string UnpackedDataFileDirectory = "UnpackedDataFiles";

        /// <inheritdoc />
        protected override string ExtractExtension
        {
            get { return ".Packed"; }
        }

        /// <summary> Creates a new instance of the <see cref="MetadataExecutablePackageParser" /> class. </summary>
        /// <param name="path"> Full path location of the metadata executable package. </param>
        public MetadataExecutablePackageParser(string path) :
            this(path, new MetadataExecutablePackageParserHelper(), new StreamReaderFactory())
        { }

        /// <summary>
        /// Creates a new instance of the <see cref="MetadataExecutablePackageParser" /> class.
        /// </summary>
        /// <param name="path"> Full path location of the metadata executable package. </param>
        /// <param name="helper"> An object to help with file interactions and version comparing. </param>
        /// <param name="streamReaderFactory"> An object to help with reading embedded files. </param>
        public MetadataExecutablePackageParser(string path,
            IMetadataExecutablePackageParserHelper helper,
            IStreamReaderFactory streamReaderFactory)
            : base(path, new MetadataExecutablePackageExtractor())
        {
            _helper = helper ?? throw new ArgumentNullException(nameof(helper));
            _streamReaderFactory = streamReaderFactory ?? throw new ArgumentNullException(nameof(streamReaderFactory));
        }

        /// <inheritdoc />
        public override MajorVersion? MaximumAllowedPackageVersion => null;

        /// <inheritdoc />
        public override void ValidatePackage(
            ISignatureValidatorFactory signatureValidatorFactory,
            ICertificateInfoEquator certificateEquator)
        {
            if (signatureValidatorFactory == null)
            {
                throw new ArgumentNullException(nameof(signatureValidatorFactory));
            }

            // Order matters here. The data file hashes come from utility.exe's embedded resources,
            // so its signature has to pass before those hashes are relied on.
            ValidateSignature(signatureValidatorFactory, certificateEquator);

            ValidateDataFiles();
        }

        /// <summary> Validates package signature. </summary>
        /// <exception cref="ArgumentNullException">
        /// If signatureValidatorFactory is null.
        /// </exception>
        /// <exception cref="SignatureValidationException">
        /// If package signature could not be validated.
        /// </exception>
        /// <param name="signatureValidatorFactory">
        /// The object which checks that the certificate authorizer
        /// or reference hash provider approves of the package signature.
        /// </param>
        /// <param name="certificateEquator">
        /// An object to compare certificates.
        /// </param>
        internal virtual void ValidateSignature(
            ISignatureValidatorFactory signatureValidatorFactory,
            ICertificateInfoEquator certificateEquator)
        {
            // The signature is checked on a copy of utility.exe extracted to a staging folder,
            // because the validator is given a file path. The copy goes away when the staging
            // directory is disposed.
            using (var staging = new StagingDirectory())
            {
                var unpackedDataExePath = FileSystemOperations.CombinePath(staging.TempDirectory.FullName, UtilityExe);

                using (var archive = ZipFile.OpenRead(Path))
                {
                    var exeEntry = archive.GetEntry(UtilityExe);
                    exeEntry.ExtractToFile(unpackedDataExePath);

                    // Exemptions are looked up with no reference hashes, so the extracted exe is
                    // judged by its signature.
                    IGetExemptionInput exemptionInput = new GetExemptionInput(new NoReferenceHashProvider());
                    IGetValidatorInput getValidatorInput = new GetValidatorInput(certificateEquator,
                        new FileInfoAdapter(unpackedDataExePath), exemptionInput);

                    ISignatureValidator signatureValidator = signatureValidatorFactory.GetValidator(getValidatorInput);

                    signatureValidator.Validate();
                }
            }
        }

        /// <summary> Validates unpacked package information file hashes. </summary>
        /// <exception cref="SignatureValidationException"> If files are missing or mismatched. </exception>
        internal virtual void ValidateDataFiles()
        {
            using (var archive = ZipFile.OpenRead(Path))
            {
                var utilityExe = archive.GetEntry(UtilityExe);
                var utilityExeBytes = _helper.ReadAllBytes(utilityExe);
                // The utility assembly is loaded through a disposable app domain scope, which ends
                // as soon as the hashes have been compared.
                using (var appDomain = _helper.GetAppDomain())
                {
                    var utility = _helper.GetAssembly(appDomain, utilityExeBytes);

                    var missingFiles = CompareDataFileHashes(archive, utility);

                    if (missingFiles.Count > 0)
                    {
                        var missingFilesString = string.Join(",", missingFiles);

                        throw new SignatureValidationException("Package is missing file(s): " + missingFilesString);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the hashes of the files contained in the archive with
        /// the hashes stored in the embedded utility.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// If zipArchive or utility is null.
        /// </exception>
        /// <exception cref="SignatureValidationException">
        /// If the hash of a file does not match the stored hash.
        /// </exception>
        /// <param name="zipArchive">
        /// The archive whose files are being validated.
        /// </param>
        /// <param name="utility">The embedded utility.</param>
        /// <returns>A list of missing file names.</returns>
        internal virtual IReadOnlyCollection<string> CompareDataFileHashes(ZipArchive zipArchive, IAssembly utility)
        {
            if (zipArchive == null)
            {
                throw new ArgumentNullException(nameof(zipArchive));
            }

            if (utility == null)
            {
                throw new ArgumentNullException(nameof(utility));
            }

            // Each manifest resource name in the utility is one expected data file. Matched names
            // are removed, so whatever is left at the end was never found in the archive.
            // PackageInfo.config is a resource with no data file, so it is dropped first and never
            // reported as missing.
            var missingFiles = new List<string>(utility.GetManifestResourceNames());
            missingFiles.Remove(PackageInfoConfig);

            foreach (var entry in zipArchive.Entries)
            {
                // utility.exe holds the hashes and is covered by the signature check, so it is not
                // hashed itself. Any entry whose full path ends with utility.exe, in any case, is
                // skipped.
                if (entry.FullName.EndsWith(UtilityExe, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // The resource name is the part of the entry name before the first dot, so
                // "Data.part1.cab" looks up "Data". A second entry with the same prefix finds that
                // name already removed and fails below.
                var fileName = entry.Name.Split('.')[0];

                if (!missingFiles.Contains(fileName))
                {
                    // An entry with no remaining hash fails the whole package instead of being
                    // ignored.
                    throw new SignatureValidationException("Hash not found for provided file: " + entry.FullName);
                }

                string expectedHash;
                using (var reader = _streamReaderFactory.CreateStreamReader(utility, fileName))
                {
                    expectedHash = reader.ReadToEnd();
                }

                using (var stream = entry.Open())
                {
                    var actualHash = Transform.GetHashHex(stream);

                    // Hex strings are compared ignoring case, so upper-case or lower-case stored
                    // hashes both match.
                    if (!actualHash.Equals(expectedHash, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new SignatureValidationException(
                            "File hash calculated from " + entry.FullName + " does not match the expected value");
                    }

                    missingFiles.Remove(fileName);
                }
            }

            // An empty list means every expected resource was matched by an archive entry.
            return missingFiles;
        }

        /// <inheritdoc />
        public override bool TryDecompress(bool whatIf, string extractPath, out string destinationPath)
        {
            // The unpacked data will be in a directory with the name of the inner installer.
            destinationPath = FileSystemOperations.CombinePath(
                System.IO.Path.GetDirectoryName(extractPath),
                System.IO.Path.GetFileNameWithoutExtension(extractPath));

            // A dry run still sets destinationPath, so callers get the same path either way. For
            // example, extractPath "C:\x\Setup.Packed" gives "C:\x\Setup".
            if (whatIf)
            {
                return true;
            }

            try
            {
                // Every file in extractPath is treated as a cabinet. A file that fails to unpack
                // makes the whole call return false, and cabinets unpacked before it stay on disk.
                var cabArchives = Directory.EnumerateFiles(extractPath);

                foreach (var cabArchive in cabArchives)
                {
                    var fileInfo = new CabInfo(cabArchive);

                    OnDebug("Unpacking " + cabArchive + " to " + destinationPath);
                    fileInfo.Unpack(destinationPath);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only at debug level and are reported to the caller as
                // false.
                OnDebug(ex);

                return false;
            }

            return true;
        }
    }
}
