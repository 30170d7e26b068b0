using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface representing an External web request used for ProcessWebRequestAsync
    /// </summary>
    public interface IExternalWebRequest : IExternalRequest
    {
        /// <summary>
        /// Web request type HTTP method
        /// </summary>
        HttpMethod WebRequestHttpMethod { get; }

        /// <summary>
        /// Request body object
        /// </summary>
        object RequestBody { get; }

        /// <summary>
        /// Dictionary of headers to exclude from standard headers
        /// </summary>
        IReadOnlyDictionary<string, string> RequestHeaders { get; }

        /// <summary>
        /// Timeout for request
        /// </summary>
        TimeSpan RequestTimeout { get; }
    }
}
