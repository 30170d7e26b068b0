using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// Reads the header of a package file and decrypts its payload.
    /// </summary>
    internal interface IPackageExtractor : IAutomationObservable {
        string GetHeader(string source);

        bool TryDecryptEpicPackage(string source, string destination);
    }
}
