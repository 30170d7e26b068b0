namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// Represents the configuration for a file system
    /// </summary>
    public interface IFileSystemDownloadSourceConfiguration : IPackageSourceConfiguration
    {
        /// <summary>
        /// Gets the username for authentication
        /// </summary>
        string Username { get; }

        /// <summary>
        /// Gets the password for authentication
        /// </summary>
        string Password { get; }
    }
}
