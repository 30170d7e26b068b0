/*
 * Reads a package file lazily and exposes its header metadata, a validity check and extraction.
 * Through the lazies the header is fetched once with the package extractor and parsed once into
 * PackageInfo. Every metadata property reads through that parse, so the first one touched does the
 * file work. IsValid combines a non-empty header with the subclass's version cap. ExtractPackage
 * writes the decrypted payload under a name built from the metadata, and subclasses supply
 * decompression, the extension and optional signature checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Epic.Release.Administration;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security.Signatures.Certificates;
using Epic.Release.Security.Signatures.ValidatorFactories;
using Epic.Release.Versioning;

namespace Epic.Release.Deployment.Package {
    public abstract class PackageParserBase : AutomationObservableBase, IPackageParser {
        /// <summary>
        /// Each value is computed on first use and cached, and the header lazy feeds both the
        /// package info and the validity check.
        /// </summary>
        private readonly Lazy<PackageInfo> _lazyPackageInfo;
        private readonly Lazy<string> _lazyHeader;
        private readonly Lazy<bool> _isValid;
        private readonly IPackageExtractor _packageExtractor;

        public string Path { get; }

        public PackageInfo PackageInfo => _lazyPackageInfo.Value;

        public bool IsValid => _isValid.Value;

        public DateTime BuildInstant => PackageInfo.Core.BuildInstant;

        public PackageCompressionType CompressionType => PackageInfo.Core.CompressionType;

        public string ProductName => PackageInfo.Core.ProductName;

        public string ProductId => PackageInfo.Core.ProductId;

        public PackageVersion PackVersion => PackageInfo.Core.InstallerVersion;

        public string BuildVersion => PackageInfo.Core.BuildVersion;

        public string Locale => PackageInfo.Core.Locale;

        public abstract MajorVersion? MaximumAllowedPackageVersion { get; }

        public InstallerType PackageType => PackageInfo.Core.PackageType();

        public IEnumerable<string> EventSources => PackageInfo.Core.EventSources;

        protected abstract string ExtractExtension { get; }

        /// <summary>
        /// Only the lazies are wired here, so construction touches no file; a null path throws, but
        /// an empty path is accepted and reported later as not found.
        /// </summary>
        internal PackageParserBase(string path, IPackageExtractor packageExtractor) {
            Path = path ?? throw new ArgumentNullException(nameof(path));
            _isValid = new Lazy<bool>(GetValid);
            _lazyHeader = new Lazy<string>(GetHeader);
            _lazyPackageInfo = new Lazy<PackageInfo>(GetPackageInfo);

            _packageExtractor = packageExtractor ??
                throw new ArgumentNullException(nameof(packageExtractor));
        }

        private bool GetValid() {
            try {
                // Reading PackVersion triggers the parse. A null MaximumAllowedPackageVersion
                // makes the lifted comparison false, so no cap applies; a major version above a
                // non-null cap makes the package invalid.
                return !string.IsNullOrEmpty(_lazyHeader.Value) &&
                    !(PackVersion.MajorVersion > MaximumAllowedPackageVersion);
            }
            catch (Exception ex) {
                OnError(Knowledgebase.GetUnexpectedWebDepPackageParseError(ex, this));
                return false;
            }
        }

        private PackageInfo GetPackageInfo()
            => new PackageInfoFactory().GetFromString(_lazyHeader.Value);

        protected string GetHeader() {
            if (string.IsNullOrWhiteSpace(Path) || !File.Exists(Path)) {
                OnError(Knowledgebase.GetWebDepPackageNotFound(this));
                return string.Empty;
            }

            try {
                using (SubscribeTo(_packageExtractor)) {
                    var header = _packageExtractor.GetHeader(Path);
                    // An empty header is reported but still returned, and IsValid then treats it
                    // as invalid.
                    if (string.IsNullOrEmpty(header)) {
                        OnError(Knowledgebase.GetWebDepPackageMissingHeader(this));
                    }
                    return header;
                }
            }
            catch (Exception ex) {
                OnError(Knowledgebase.GetUnexpectedWebDepPackageParseError(ex, this));
                return string.Empty;
            }
        }

        public bool ExtractPackage(string extractDirectoryPath, bool whatIf, out string destinationFilePath) {
            destinationFilePath = null;

            if (!IsValid) {
                OnError(Knowledgebase.GetWebDepExtractInvalidPackage(this));
                return false;
            }

            if (string.IsNullOrEmpty(extractDirectoryPath)) {
                OnError(Knowledgebase.GetWebDepExtractDestinationNotSpecified(this));
                return false;
            }

            // Example: ProductName 'App', ProductId '100' and BuildVersion '2.1' for a custom pack
            // give 'App_100_2.1_Custom' followed by ExtractExtension, combined under
            // extractDirectoryPath.
            var customString = PackageType == InstallerType.CustomPack ? "_Custom" : string.Empty;
            destinationFilePath = FileSystemOperations.CombinePath(extractDirectoryPath,
                $"{ProductName}_{ProductId}_{BuildVersion}{customString}{ExtractExtension}");
            OnVerbose($"Extracting {Path} payload to {destinationFilePath}");
            using (SubscribeTo(_packageExtractor)) {
                // In whatIf mode no decryption happens, yet the method still returns true with the
                // computed destination path.
                if (!whatIf && !_packageExtractor.TryDecryptEpicPackage(Path, destinationFilePath)) {
                    OnError(Knowledgebase.GetWebDepPackageExtractionFailed(this));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The default does no signature checking; subclasses override it to validate.
        /// </summary>
        public virtual void ValidatePackage(
            ISignatureValidatorFactory signatureValidatorFactory,
            ICertificateInfoEquator certificateEquator) {
        }

        public abstract bool TryDecompress(bool whatIf, string extractPath, out string destinationPath);
    }
}
