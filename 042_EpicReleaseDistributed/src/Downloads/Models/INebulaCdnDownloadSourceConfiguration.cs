namespace Epic.Release.Distributed.Downloads.Models
{
    /// <summary>
    /// NebulaCdn download source configuration class
    /// </summary>
    public interface INebulaCdnDownloadSourceConfiguration : IPackageSourceConfiguration
    {
        /// <summary>
        /// Gets the property that selects the required authentication provider
        /// </summary>
        string AuthorizationKey { get; }

        /// <summary>
        /// Gets the url of the NebulaCdn
        /// </summary>
        string Url { get; }
    }
}
