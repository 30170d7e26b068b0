using System.IO;
using Epic.Release.Deployment.Package.Adapters;

namespace Epic.Release.Deployment.Package {
    public interface IStreamReaderFactory {
        StreamReader CreateStreamReader(IAssembly assembly, string resourceName);
    }
}
