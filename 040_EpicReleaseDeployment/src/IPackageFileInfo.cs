namespace Epic.Release.Deployment
{
    /// <summary>
    ///     Describes an object that can install packages stored in an epx, epp or epr file.
    /// </summary>
    public interface IPackageFileInfo
    {
        /// <summary>
        ///     Gets the path to the installation package.
        /// </summary>
        string Path { get; }

        /// <summary>
        ///     Gets the hash of the installation package.
        /// </summary>
        string Hash { get; }
    }
}
