namespace Epic.Release.Deployment
{
    /// <summary>
    /// Describes an object that gets file information for a downloaded file.
    /// </summary>
    public interface IDestinationFileInfo
    {
        /// <summary>
        /// Gets the name of the file to download.
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Gets the hash of the file to download.
        /// </summary>
        string FileHash { get; }
    }
}
