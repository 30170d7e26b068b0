namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// This enum defines the different locations a url that is
    /// managed by external web request processor can be accessed
    /// </summary>
    public enum UrlAccessibility : short
    {
        /// <summary>
        /// Url accessible through an intranet
        /// </summary>
        InternalUrl = 0,
        
        /// <summary>
        /// Url accessible through the internet
        /// </summary>
        ExternalUrl = 1
    }
}
