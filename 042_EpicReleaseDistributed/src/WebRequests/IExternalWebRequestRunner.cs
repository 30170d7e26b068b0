using Epic.Release.Diagnostics;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface we will use to run our download or web request
    /// </summary>
    public interface IExternalWebRequestRunner : IAutomationObservable
    {
        /// <summary>
        /// Runs our Download request
        /// </summary>
        /// <param name="webRequest">Object containing the web request details</param>
        Task<WebResponseData<object>> ProcessDownloadRequestAsync(IExternalDownloadRequest webRequest);

        /// <summary>
        /// Gets the download rate
        /// </summary>
        /// <param name="webRequest">Object containing the web request details</param>
        Task<IExternalDownloadRateResult> GetDownloadRateAsync(IExternalDownloadRateRequest webRequest);
        
        /// <summary>
        /// Method that will process a web request without using our apibase (query service)
        /// </summary>
        /// <param name="webRequest">Object containing the web request details</param>
        /// <typeparam name="TResponseData">Expected data the request will return</typeparam>
        /// <returns>The completed response from doing the request operation</returns>
        Task<WebResponseData<TResponseData>> ExecuteWebRequestAsync<TResponseData>(IExternalWebRequest webRequest)
            where TResponseData : class;
    }
}
