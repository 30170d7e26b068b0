using System.IO;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface that represents a download request.
    /// </summary>
    public interface IDownloadRequest : IWebRequest
    {
        /// <summary>
        /// Gets or sets the stream the downloaded content is written to.
        /// </summary>
        Stream DestinationStream { get; set; }

        /// <summary>
        /// Gets the token to monitor for cancellation requests.
        /// </summary>
        CancellationToken CancellationToken { get; }
    }
}
