using System.Collections.Generic;
using System.Net;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface representing an External web request used for ProcessDownloadRequestAsync
    /// </summary>
    public interface IExternalDownloadRateRequest : IExternalRequest
    {
        /// <summary>
        /// Download size in bytes
        /// </summary>
        int DownloadSize { get; }
        
        /// <summary>
        /// A set of status codes to ignore when checking if the response code returns a success
        /// </summary>
        ISet<HttpStatusCode> StatusCodesToIgnoreAsFailure { get; }
        
        /// <summary>
        /// Dictionary of headers to exclude from standard headers
        /// </summary>
        Dictionary<string, string> Headers { get; }
    }
}
