using System.IO.Compression;
using Epic.Release.Deployment.Package.Adapters;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// File reads and assembly loading for the metadata executable package parser.
    /// </summary>
    public interface IMetadataExecutablePackageParserHelper {
        byte[] ReadAllBytes(string path);

        byte[] ReadAllBytes(ZipArchiveEntry entry);

        IDisposableAppDomain GetAppDomain();

        IAssembly GetAssembly(IDisposableAppDomain appDomain, byte[] rawAssembly);
    }
}
