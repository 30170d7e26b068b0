/*
 * Sends prepared HTTP requests through a client created from the injected factory on every call;
 * one overload also sets a per-call timeout.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.WebRequests
{
    public class HttpClientSender : IHttpSender
    {
        private readonly IHttpClientFactory _httpClientFactory;

        public HttpClientSender(IHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        }

        public async Task<HttpResponseMessage?> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken, TimeSpan timeout)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            HttpClient httpClient = _httpClientFactory.CreateClient();

            // The timeout applies only to this newly created client, so concurrent sends with
            // different timeouts do not affect each other.
            httpClient.Timeout = timeout;
            HttpResponseMessage? response = await httpClient.SendAsync(request, cancellationToken);
            return response;
        }

        public async Task<HttpResponseMessage?> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            HttpClient httpClient = _httpClientFactory.CreateClient();

            // Without an explicit timeout, the client keeps whatever default the factory
            // configured.
            HttpResponseMessage? response = await httpClient.SendAsync(request, cancellationToken);
            return response;
        }
    }
}
