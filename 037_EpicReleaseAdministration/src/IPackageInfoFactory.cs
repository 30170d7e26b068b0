using System.IO;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Defines a factory for creating Packages
    /// </summary>
    public interface IPackageInfoFactory
    {
        /// <summary>
        /// Creates <see cref="SchemaVersion.Legacy" /> Package data for a given file located at <paramref name="fileName" />
        /// </summary>
        /// <param name="fileName">PackageInfo.xml File</param>
        /// <returns>Compatible PackageInfo</returns>
        IPackageInfoCore GetCoreFromFile(string fileName);

        /// <summary>
        /// Creates <see cref="SchemaVersion.Legacy" /> Package data for a given InputStream
        /// </summary>
        /// <param name="xmlConfigurationDocumentReader"></param>
        /// <returns>Compatible PackageInfo</returns>
        IPackageInfoCore GetCoreFromStream(StreamReader xmlConfigurationDocumentReader);
    }
}
