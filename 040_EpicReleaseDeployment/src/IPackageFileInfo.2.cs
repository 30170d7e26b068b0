namespace Epic.Release.Deployment
{
    /// <summary>
    /// Information about a particular file in the package
    /// </summary>
    public interface IPackageFileInfo
    {
        /// <summary>
        /// The relative path of the file inside the package
        /// </summary>
        string Path { get; }

        /// <summary>
        /// The expected hash of the file
        /// </summary>
        string Hash { get; }
    }
}
