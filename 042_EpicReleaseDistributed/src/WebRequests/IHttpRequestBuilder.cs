using System.Net.Http;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface representing a class
    /// that can create an HttpRequestMessage
    /// </summary>
    public interface IHttpRequestBuilder
    {
        /// <summary>
        /// Method that builds our http request message
        /// </summary>
        /// <param name="webRequest">The web request used as the base for the message</param>
        /// <returns>Http request message used by our interface IHttpSender</returns>
        HttpRequestMessage BuildRequest(IExternalWebRequest webRequest);

        /// <summary>
        /// Method that builds our download request message
        /// </summary>
        /// <param name="webRequest">The download request used as the base for the message</param>
        /// <returns>Http download request message used by our interface IHttpSender</returns>
        HttpRequestMessage BuildDownloadRequest(IExternalDownloadRequest webRequest);
        
        /// <summary>
        /// Method that builds our download rate request message
        /// Download rate requests will always have an associated Download size
        /// Use the specified Download size to set the Range header for a speed test
        /// </summary>
        /// <param name="webRequest">The request containing the download rate with expected file size and headers</param>
        /// <returns>Http download request message used by our interface IHttpSender</returns>
        HttpRequestMessage BuildDownloadRateRequest(IExternalDownloadRateRequest webRequest);
    }
}
