using System;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Defines a generic external web request
    /// </summary>
    public interface IExternalRequest
    {
        /// <summary>
        /// Shared by web, download and download-rate requests.
        /// </summary>
        Uri Url { get; }
        CancellationToken CancellationToken { get; }
    }
}
