namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// Unpacks an extracted package payload into a destination directory.
    /// </summary>
    public interface IDecompressPackage {
        bool TryDecompress(string packageLocation, string destination, bool whatIf);
    }
}
