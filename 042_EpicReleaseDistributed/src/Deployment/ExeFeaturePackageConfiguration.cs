using System;
using System.Collections.Generic;
using Epic.Release.Data;
using Epic.Release.Distributed.IO;
using Epic.Release.Security;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// Represents a configuration for distributed package that installs an EXE
    /// </summary>
    public class ExeFeaturePackageConfiguration : FeatureInstallerConfigurationBase, IExeFeaturePackageConfiguration
    {
        /// <summary>
        /// Gets or sets whether IIS should be reset after this feature is installed or uninstalled.
        /// </summary>
        public bool ShouldResetIis { get; set; }

        /// <summary>
        /// Gets or sets the maximum amount of time in seconds that an installer process is allowed to run.
        /// </summary>
        public int ProcessTimeoutInSeconds { get; set; } = 60;

        /// <summary>
        /// Initializes a new instance of this <see cref="ExeFeaturePackageConfiguration"/> configuration.
        /// </summary>
        /// <param name="fileName">The path to the executable to run</param>
        /// <param name="fileHash">The checksum of the executable</param>
        /// <param name="hashAlgorithm">The hash algorithm that was used to compute the <paramref name="fileHash"/>.</param>
        /// <param name="featureCheckConfiguration">Diagnostic script to verify if the current feature is already installed on the device.</param>
        public ExeFeaturePackageConfiguration(string fileName, string fileHash, HashAlgorithmType hashAlgorithm, SerializedBuilderSpecification featureCheckConfiguration) : base(featureCheckConfiguration)
        {
            // Empty and whitespace-only values are rejected just like null, and both cases are
            // reported as ArgumentNullException rather than ArgumentException.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            // The hash must be present, but only its presence is checked. Its length and format
            // are not checked against the chosen algorithm.
            if (string.IsNullOrWhiteSpace(fileHash))
            {
                throw new ArgumentNullException(nameof(fileHash));
            }
            
            // Enum.IsDefined also rejects integers cast to the enum that match no named member,
            // e.g. (HashAlgorithmType)999, which the type system would otherwise allow.
            if (!Enum.IsDefined(typeof(HashAlgorithmType), hashAlgorithm))
            {
                throw new ArgumentException("Undefined HashAlgorithmType", nameof(hashAlgorithm));
            }

            FileName = fileName;
            FileHash = fileHash;
            HashAlgorithm = hashAlgorithm;
        }

        /// <inheritdoc />
        public string FileName { get; }

        /// <inheritdoc />
        public string FileHash { get; }

        /// <inheritdoc />
        public HashAlgorithmType HashAlgorithm { get; }
        
        /// <inheritdoc />
        public IReadOnlyCollection<string> StaticArguments { get; set; }
        
        /// <inheritdoc />
        public IReadOnlyCollection<IDistributedFileInfo> DynamicArguments { get; set; }
    }
}
