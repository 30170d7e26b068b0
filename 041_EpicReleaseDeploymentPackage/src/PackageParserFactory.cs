using System;
using System.IO;
using System.Linq;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Object which produces parsers to read Epic Release deployment packages.
    /// </summary>
    public class PackageParserFactory : IPackageParserFactory
    {
        private static readonly byte[] ZipMimeBytes = new byte[] { 0x50, 0x4B, 0x03, 0x04 };

        /// <inheritdoc />
        public IPackageParser CreatePackageParser(string file)
        {
            // Any file that does not start with the four zip bytes goes to the inline XML header
            // parser.
            if (IsZipFile(file))
            {
                return new MetadataExecutablePackageParser(file);
            }
            return new InlineXmlHeaderPackageParser(file);
        }

        /// <exception cref="ArgumentNullException">
        /// If file parameter is null or empty.
        /// Also if file cannot be read from.
        /// </exception>
        /// <exception cref="FileNotFoundException">
        /// If the file cannot be found.
        /// </exception>
        /// <param name="file">Full path location of the package.</param>
        /// <returns>Is file a zip file?</returns>
        private bool IsZipFile(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                throw new ArgumentNullException("file");
            }

            if (!File.Exists(file))
            {
                throw new FileNotFoundException(file + " not found");
            }

            // Bytes that are not read stay zero. A file shorter than four bytes therefore never
            // matches and is parsed as inline XML. Only the first four bytes are compared.
            var buffer = new byte[256];
            using (var fileReader = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                if (fileReader.Length >= 256)
                {
                    fileReader.Read(buffer, 0, 256);
                }
                else
                {
                    fileReader.Read(buffer, 0, (int)fileReader.Length);
                }
            }

            return buffer.Take(4).SequenceEqual(ZipMimeBytes);
        }
    }
}
