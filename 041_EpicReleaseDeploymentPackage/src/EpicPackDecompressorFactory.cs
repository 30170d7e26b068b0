using System;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Creates objects capable of decompressing
    /// Epic Release Deployment Packages of varying types.
    /// </summary>
    public class EpicPackDecompressorFactory
    {
        private readonly Diagnostics.MessageType _messageLevel;

        /// <param name="messageLevel">Level of messages that should be included in the log for the compressor.</param>
        public EpicPackDecompressorFactory(Diagnostics.MessageType messageLevel)
        {
            // This level is passed to every decompressor created. For ZipDecompressor, Debug turns
            // on per-file logging.
            _messageLevel = messageLevel;
        }

        /// <param name="compressionType">
        /// Compression type of the deployment package which should be decompressed.
        /// </param>
        /// <exception cref="NotSupportedException">
        /// If the requested PackageCompressionType is unknown.
        /// </exception>
        /// <returns>Decompressor object for the type of compression.</returns>
        public IDecompressPackage GetDecompressor(Administration.PackageCompressionType compressionType)
        {
            // Each call returns a new decompressor. Any value other than MSI or Zip throws, so a
            // new compression type needs its own case here.
            switch (compressionType)
            {
                case Administration.PackageCompressionType.WebDeploy:
                    return new MSDeployDecompressor(_messageLevel);
                case Administration.PackageCompressionType.Zip:
                    return new ZipDecompressor(_messageLevel);
                default:
                    throw new NotSupportedException(
                        $"Unknown decompression type {compressionType}");
            }
        }
    }
}
