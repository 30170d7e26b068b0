using System;
using System.IO;
using System.IO.Compression;
using Epic.Release.Deployment.Package.Adapters;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// Loads a package's utility in an app domain of its own, so it is unloaded with the domain.
    /// </summary>
    internal class MetadataExecutablePackageParserHelper : IMetadataExecutablePackageParserHelper {
        public byte[] ReadAllBytes(string path) => File.ReadAllBytes(path);

        public byte[] ReadAllBytes(ZipArchiveEntry entry) {
            using (var stream = entry.Open())
            using (var memory = new MemoryStream()) {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public IDisposableAppDomain GetAppDomain() {
            var setup = new AppDomainSetup {
                ApplicationBase = Path.GetDirectoryName(typeof(AssemblyAdapter).Assembly.Location)
            };
            return new DisposableAppDomain(AppDomain.CreateDomain("PackageUtility" + Guid.NewGuid().ToString("N"), null, setup));
        }

        public IAssembly GetAssembly(IDisposableAppDomain appDomain, byte[] rawAssembly) {
            var adapter = (AssemblyAdapter)appDomain.WrappedAppDomain.CreateInstanceAndUnwrap(
                typeof(AssemblyAdapter).Assembly.FullName, typeof(AssemblyAdapter).FullName);
            adapter.Load(rawAssembly);
            return adapter;
        }
    }
}
