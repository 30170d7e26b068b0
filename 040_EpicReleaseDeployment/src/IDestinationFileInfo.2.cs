namespace Epic.Release.Deployment
{
    /// <summary>
    /// Result of the EnvironmentDeliveryStatusService
    /// </summary>
    public interface IDestinationFileInfo
    {
        /// <summary>
        /// File Name of the destination file
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Expected hash of the destination file
        /// </summary>
        string FileHash { get; }
    }
}
