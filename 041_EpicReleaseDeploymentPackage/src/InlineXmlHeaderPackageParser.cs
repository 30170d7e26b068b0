using Epic.Release.Administration;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using System.IO;

namespace Epic.Release.Deployment.Package
{
    internal class InlineXmlHeaderPackageParser : PackageParserBase
    {
        internal InlineXmlHeaderPackageParser(string path) : base(path, new InlineXmlHeaderPackageExtractor())
        { }

        // This package parser supports package version 93 only.
        public override MajorVersion? MaximumAllowedPackageVersion { get { return MajorVersion.EpicMay2020; } }

        // This package extract path (used by the public Extract method) should
        // be assigned the zip extenstion by default because the package
        // parser only supports the CompressionType.EpicPack 
        protected override string ExtractExtension { get { return ".zip"; } }

        /// <summary>
        /// Tries to decompress the package at the input path to the destination folder.
        /// </summary>
        /// <param name="whatIf">
        /// When true, indicates not to decompress and to return true.
        /// </param>
        /// <param name="extractPath">
        /// The location of the compressed package.
        /// </param>
        /// <param name="destinationPath">
        /// The location where the package will be decompressed.
        /// </param>
        /// <returns>
        /// True if the package was successfully decompressed; otherwise, false if the decompression failed.
        /// </returns>
        public override bool TryDecompress(bool whatIf, string extractPath, out string destinationPath)
        {
            // Unpacks beside the archive into a folder named after it, with only the last
            // extension removed. For example, "C:\pkgs\app.v1.zip" gives "C:\pkgs\app.v1".
            destinationPath = FileSystemOperations.CombinePath(System.IO.Path.GetDirectoryName(extractPath), System.IO.Path.GetFileNameWithoutExtension(extractPath));
            var decompressor = CreateSubscribedDecompressor(base.CompressionType);
            // The cast requires the decompressor to be observable. Disposing the subscription
            // stops the relaying of messages once decompression returns or throws.
            using (SubscribeTo((IAutomationObservable)decompressor))
            {
                return decompressor.TryDecompress(extractPath, destinationPath, whatIf);
            }
        }

        /// <summary>
        /// The returned decompressor has no subscription yet. TryDecompress adds it before
        /// decompressing.
        /// </summary>
        private IDecompressPackage CreateSubscribedDecompressor(PackageCompressionType compressionType)
        {
            // Use the normal messöage type ot prevent console spam
            var decompressorFactory = new EpicPackDecompressorFactory(MessageType.Normal);
            return decompressorFactory.GetDecompressor(compressionType);
        }
    }
}
