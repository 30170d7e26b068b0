/*
 * Pairs a download rate in bytes per second with the response outcome returned by
 * GetDownloadRateAsync.
 */
namespace Epic.Release.Distributed.WebRequests
{
    internal class ExternalDownloadRateResult : IExternalDownloadRateResult
    {
        public long DownloadRate { get; set; }
        public IWebResponseData ResponseData { get; set; }
    }
}
