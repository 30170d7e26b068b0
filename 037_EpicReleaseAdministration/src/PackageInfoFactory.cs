using System;
using System.IO;
using Epic.Release.Xml;
using FileSystemOperations = Epic.Release.IO.FileSystemOperations;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Factory class for creating instances of the <see cref="PackageInfo"/> class.
    /// </summary>
    public class PackageInfoFactory : IPackageInfoFactory
    {
        /// <summary>
        /// Gets the package information for a given package from the deployment instructions in the mapping info
        /// </summary>
        /// <param name="deploymentInfo">The package mapping info that gives the relationship between the staged files and the extracted files in the package deployment</param>
        /// <returns>
        /// A new instance of the <see cref="PackageInfo"/> class, or an empty package information if no PackageInfo.config file exists in the extracted directories
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="deploymentInfo"/> is <c>null</c>.</exception>
        public PackageInfo Get(PackageInfoMapping deploymentInfo)
        {
            if (deploymentInfo == null)
            {
                throw new ArgumentNullException("deploymentInfo");
            }

            // The first payload destination containing a Config\PackageInfo.config is used. When
            // several contain one, the result depends on the enumeration order of the map.
            foreach (var kvp in deploymentInfo.PayloadDestinationMap)
            {
                var extractedDirectory = kvp.Value;

                // Null or empty destinations are skipped instead of being combined into a path.
                if (!string.IsNullOrEmpty(extractedDirectory))
                {
                    var packageInfoConfigFileName = FileSystemOperations.CombinePath(extractedDirectory, PackageInfoCoreXml.RelativePath);

                    // A missing file moves on to the next destination, but a file that exists and
                    // fails to load throws rather than falling through.
                    if (File.Exists(packageInfoConfigFileName))
                    {
                        return GetFromFile(packageInfoConfigFileName);
                    }
                }
            }

            // No PackageInfo found in any of the payload directories. Empty package as a result
            return new EmptyPackageInfo();
        }

        /// <summary>
        /// Gets the package information from a given PackageInfo.config file.
        /// </summary>
        /// <param name="fileName">Full path and file name, or only the file name of the PackageInfo.config file.</param>
        /// <returns>A new instance of the <see cref="PackageInfo"/> class.</returns>
        /// <exception cref="System.IO.FileNotFoundException" >If the PackageInfo.config file name <paramref name="fileName"/> is not found.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="fileName"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException"><paramref name="fileName"/> is empty.</exception>
        public PackageInfo GetFromFile(string fileName)
        {
            var document = new XmlConfigurationDocument(fileName);
            return new PackageInfo(document);
        }

        /// <summary>
        /// Gets the package information from a given PackageInfo.config file.
        /// </summary>
        /// <param name="fileName">Full path and file name, or only the file name of the PackageInfo.config file.</param>
        /// <returns>A new instance of the <see cref="PackageInfoCoreXml"/> class.</returns>
        /// <exception cref="System.IO.FileNotFoundException" >If the PackageInfo.config file name <paramref name="fileName"/> is not found.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="fileName"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException"><paramref name="fileName"/> is empty.</exception>
        public IPackageInfoCore GetCoreFromFile(string fileName)
        {
            var document = new XmlConfigurationDocument(fileName);
            return new PackageInfoCoreXml(document);
        }

        /// <summary>
        /// Gets the package information from a given Stream reader to a PackageInfo.config file.
        /// </summary>
        /// <param name="xmlConfigurationDocumentReader">A StreamReader object to the PackageInfo.config file.</param>
        /// <returns>A new instance of the <see cref="PackageInfoCoreXml"/> class.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="xmlConfigurationDocumentReader"/> is <c>null</c>.</exception>
        public IPackageInfoCore GetCoreFromStream(StreamReader xmlConfigurationDocumentReader)
        {
            // The StreamReader is not disposed here, so ownership stays with the caller.
            return new PackageInfoCoreXml(new XmlConfigurationDocument(xmlConfigurationDocumentReader));
        }

        /// <summary>
        /// Gets the package information string
        /// </summary>
        /// <param name="xmlHeader">string contains XmlConfigurationDocument</param>
        /// <returns>A valid implementation of <see cref="PackageInfo"/> class describing the package's information</returns>
        public PackageInfo GetFromString(string xmlHeader)
        {
            // Null, empty or whitespace-only text yields an empty package instead of being parsed
            // as XML.
            if (string.IsNullOrWhiteSpace(xmlHeader))
            {
                return new EmptyPackageInfo();
            }
            // The reader is disposed on return, while PackageInfoCoreXml reads the document lazily
            // later. The document must therefore not need the reader after it is constructed.
            using (var reader = new StringReader(xmlHeader))
            {
                var document = new XmlConfigurationDocument(reader);
                return new PackageInfo(document);
            }
        }
    }
}
