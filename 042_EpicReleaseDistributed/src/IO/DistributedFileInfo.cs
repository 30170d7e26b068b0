using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;

namespace Epic.Release.Distributed.IO
{
    /// <inheritdoc />
    [ExcludeFromCodeCoverage] //Basic POCO class without implementation
    public class DistributedFileInfo : IDistributedFileInfo
    {
        /// <inheritdoc />
        public string DirectoryPath { get; set; } = string.Empty;

        /// <inheritdoc />
        public string RegistryKeyPath { get; set; } = string.Empty;

        /// <inheritdoc />
        public string RegistryKeyValueName { get; set; } = string.Empty;

        /// <inheritdoc />
        public string RelativeFilePath { get; set; } = string.Empty;

        /// <inheritdoc />
        public RegistryHive RegistryHive { get; set; }

        /// <inheritdoc />
        public RegistryView RegistryView { get; set; }

        /// <inheritdoc />
        public bool DefaultToSameDriveAsAgent { get; set; }

        /// <inheritdoc />
        public bool ContinueOnMissingRegistry { get; set; }
    }
}
