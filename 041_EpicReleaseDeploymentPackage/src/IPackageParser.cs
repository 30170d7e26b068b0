using System;
using System.Collections.Generic;
using Epic.Release.Administration;
using Epic.Release.Diagnostics;
using Epic.Release.Security.Signatures.Certificates;
using Epic.Release.Security.Signatures.ValidatorFactories;
using Epic.Release.Versioning;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// Reads an Epic Release deployment package: its header, its validity, its payload.
    /// </summary>
    public interface IPackageParser : IAutomationObservable {
        string Path { get; }

        PackageInfo PackageInfo { get; }

        bool IsValid { get; }

        DateTime BuildInstant { get; }

        PackageCompressionType CompressionType { get; }

        string ProductName { get; }

        string ProductId { get; }

        PackageVersion PackVersion { get; }

        string BuildVersion { get; }

        string Locale { get; }

        MajorVersion? MaximumAllowedPackageVersion { get; }

        InstallerType PackageType { get; }

        IEnumerable<string> EventSources { get; }

        bool ExtractPackage(string extractDirectoryPath, bool whatIf, out string destinationFilePath);

        void ValidatePackage(ISignatureValidatorFactory signatureValidatorFactory, ICertificateInfoEquator certificateEquator);

        bool TryDecompress(bool whatIf, string extractPath, out string destinationPath);
    }
}
