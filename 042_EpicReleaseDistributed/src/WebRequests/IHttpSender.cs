using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface representing a class that will be used
    /// to send a Http Request and get a Http Response.
    /// </summary>
    public interface IHttpSender
    {
        /// <summary>
        /// Used for sending Http Requests
        /// </summary>
        /// <param name="request">Message containing Request information</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <param name="timeout">The request timeout</param>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken, System.TimeSpan timeout);

        /// <summary>
        /// Used for sending Http Requests
        /// </summary>
        /// <param name="request">Message containing Request information</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken);
    }
}
