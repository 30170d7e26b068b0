namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Pairs the measured rate with the response it was measured from.
    /// </summary>
    public interface IExternalDownloadRateResult
    {
        /// <summary>
        /// The resulting download rate
        /// </summary>
        long DownloadRate { get; }
        
        /// <summary>
        /// The result of the request
        /// </summary>
        IWebResponseData ResponseData { get; }
    }
}
