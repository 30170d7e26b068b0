using System.IO;

namespace Epic.Release.Deployment.Package.Adapters {
    /// <summary>
    /// The manifest resources of an assembly loaded for reading.
    /// </summary>
    public interface IAssembly {
        string[] GetManifestResourceNames();

        Stream GetManifestResourceStream(string name);
    }
}
