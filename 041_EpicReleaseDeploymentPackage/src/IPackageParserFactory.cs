namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// Produces parsers to read Epic Release deployment packages.
    /// </summary>
    public interface IPackageParserFactory {
        IPackageParser CreatePackageParser(string file);
    }
}
