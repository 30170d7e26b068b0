using System.IO;
using Epic.Release.Deployment.Package.Adapters;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// Reads an embedded resource of an assembly as text.
    /// </summary>
    internal class StreamReaderFactory : IStreamReaderFactory {
        public StreamReader CreateStreamReader(IAssembly assembly, string resourceName) {
            var stream = assembly.GetManifestResourceStream(resourceName)
                ?? throw new FileNotFoundException("The package utility has no resource " + resourceName, resourceName);
            return new StreamReader(stream);
        }
    }
}
