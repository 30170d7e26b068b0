using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Data;
using Epic.Release.Distributed.Registry;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Sends the agent's requests to its management server. The server addresses are those the install (/H) and the
    /// settings hand on, kept in the registry; internal ones are tried before external ones, the first that answers
    /// serves the request. Requests that need authentication carry the token the server's auth endpoint gave this
    /// machine (asked for with its client GUID, again after a 401). A failed answer throws.
    /// </summary>
    internal class WebRequestRunner : IWebRequestRunner
    {
        internal const string InternalUrlsValueName = "InternalUrls";
        internal const string ExternalUrlsValueName = "ExternalUrls";
        private const char UrlDelimiter = ';';

        private readonly IRegistryModule _registryModule;
        private readonly Func<Guid> _clientGuid;
        private readonly SemaphoreSlim _tokenLock = new SemaphoreSlim(1, 1);
        private readonly ECSMConnectionCollection _connections = new ECSMConnectionCollection();
        private readonly object _connectionsLock = new object();
        private string _token;

        public WebRequestRunner(IRegistryModule registryModule, IClientContext clientContext)
            : this(registryModule, () => clientContext.ClientGuid)
        {
        }

        internal WebRequestRunner(IRegistryModule registryModule, Func<Guid> clientGuid)
        {
            _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
            _clientGuid = clientGuid ?? throw new ArgumentNullException(nameof(clientGuid));
            _connections.Add(false, UrlAccessibility.InternalUrl, null, ReadUrls(InternalUrlsValueName));
            _connections.Add(false, UrlAccessibility.ExternalUrl, null, ReadUrls(ExternalUrlsValueName));
        }

        public event EventHandler<string> NoConnectionAvailable;

        public event EventHandler<string> ConnectionSuccess;

        public async Task ExecuteWebRequest(IWebRequest webRequest)
        {
            using (var response = await SendAsync(webRequest).ConfigureAwait(false))
            {
                if (webRequest is IDownloadRequest download && download.DestinationStream != null)
                {
                    await response.Content.CopyToAsync(download.DestinationStream).ConfigureAwait(false);
                }
            }
        }

        public async Task<TResponseData> ExecuteWebRequestAsync<TResponseData>(IWebRequest webRequest)
            where TResponseData : class
        {
            using (var response = await SendAsync(webRequest).ConfigureAwait(false))
            {
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonSerializationHelper.ConvertFromJson<TResponseData>(content);
            }
        }

        public Task UpdateUrlsIfNewAsync(IReadOnlyList<Uri> internalUrls, IReadOnlyList<Uri> externalUrls)
        {
            UpdateUrlsIfNew(UrlAccessibility.InternalUrl, InternalUrlsValueName, internalUrls);
            UpdateUrlsIfNew(UrlAccessibility.ExternalUrl, ExternalUrlsValueName, externalUrls);
            return Task.CompletedTask;
        }

        public async Task InvalidateCredentialsAsync()
        {
            await _tokenLock.WaitAsync().ConfigureAwait(false);
            try
            {
                _token = null;
            }
            finally
            {
                _tokenLock.Release();
            }
        }

        public async Task<string> GetAuthenticationTokenAsync()
        {
            await _tokenLock.WaitAsync().ConfigureAwait(false);
            try
            {
                if (_token == null)
                {
                    var body = JsonSerializationHelper.ConvertToJson(new AuthenticationRequest { ClientGuid = _clientGuid() });
                    using (var response = await SendToFirstAnsweringAsync(ApiConfig.AuthEndpoint, HttpMethod.Post, body, null, CancellationToken.None).ConfigureAwait(false))
                    {
                        await EnsureSuccessAsync(response).ConfigureAwait(false);
                        var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        _token = JsonSerializationHelper.ConvertFromJson<AuthenticationResponse>(content).Token;
                    }
                }

                return _token;
            }
            finally
            {
                _tokenLock.Release();
            }
        }

        public IReadOnlyList<Uri> GetUrls()
        {
            lock (_connectionsLock)
            {
                return Connections().Select(c => c.Url).ToList();
            }
        }

        private async Task<HttpResponseMessage> SendAsync(IWebRequest webRequest)
        {
            if (webRequest == null)
            {
                throw new ArgumentNullException(nameof(webRequest));
            }

            var relativeUrl = webRequest is WebRequestBase requestBase
                ? requestBase.GetRelativeUrl()
                : webRequest.Endpoint.TrimEnd('/') + "/" + webRequest.ActionName + webRequest.GetRequestParameterString();
            var method = webRequest.RequestType == WebRequestType.POST ? HttpMethod.Post : HttpMethod.Get;
            var body = webRequest is IPostRequest post && post.BodyData != null ? JsonSerializationHelper.ConvertToJson(post.BodyData) : null;
            var token = (webRequest as IDownloadRequest)?.CancellationToken ?? CancellationToken.None;

            var response = await SendToFirstAnsweringAsync(relativeUrl, method, body,
                webRequest.AuthenticationRequired ? await GetAuthenticationTokenAsync().ConfigureAwait(false) : null, token).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.Unauthorized && webRequest.AuthenticationRequired)
            {
                // The server no longer knows the token: ask for a new one once.
                response.Dispose();
                await InvalidateCredentialsAsync().ConfigureAwait(false);
                response = await SendToFirstAnsweringAsync(relativeUrl, method, body, await GetAuthenticationTokenAsync().ConfigureAwait(false), token).ConfigureAwait(false);
            }

            await EnsureSuccessAsync(response).ConfigureAwait(false);
            return response;
        }

        private async Task<HttpResponseMessage> SendToFirstAnsweringAsync(string relativeUrl, HttpMethod method, string body, string authToken, CancellationToken cancellationToken)
        {
            IReadOnlyList<ECSMConnection> connections;
            lock (_connectionsLock)
            {
                connections = Connections().ToList();
            }

            var failures = new StringBuilder();
            foreach (var connection in connections)
            {
                using (var request = new HttpRequestMessage(method, relativeUrl))
                {
                    if (body != null)
                    {
                        request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                    }

                    if (authToken != null)
                    {
                        request.Headers.TryAddWithoutValidation("Authorization", authToken);
                    }

                    try
                    {
                        var response = await connection.HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
                        ConnectionSuccess?.Invoke(this, connection.Url.ToString());
                        return response;
                    }
                    catch (Exception ex) when (ex is HttpRequestException || (ex is TaskCanceledException && !cancellationToken.IsCancellationRequested))
                    {
                        failures.AppendLine($"{connection.Url}: {ex.Message}");
                    }
                }
            }

            var message = connections.Count == 0
                ? "No server address is configured for Satellite."
                : $"No server answered {relativeUrl}.{Environment.NewLine}{failures}";
            NoConnectionAvailable?.Invoke(this, message);
            throw new NetworkUnavailableException(message);
        }

        private static async Task EnsureSuccessAsync(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var data = new WebResponseData<object>
                {
                    StatusCode = response.StatusCode,
                    Success = false,
                    Message = $"{response.RequestMessage?.RequestUri}: {response.ReasonPhrase} {content}"
                };
                response.Dispose();
                throw new HttpRequestException(data.FormatUnsuccessfulResponse());
            }
        }

        private IEnumerable<ECSMConnection> Connections() =>
            _connections.Get(false, UrlAccessibility.InternalUrl).Concat(_connections.Get(false, UrlAccessibility.ExternalUrl));

        private void UpdateUrlsIfNew(UrlAccessibility accessibility, string valueName, IReadOnlyList<Uri> urls)
        {
            if (urls == null)
            {
                return;
            }

            lock (_connectionsLock)
            {
                var current = _connections.Get(false, accessibility).Select(c => c.Url).ToList();
                if (current.SequenceEqual(urls))
                {
                    return;
                }

                _connections.Add(true, accessibility, null, urls);
                _connections.MoveNewToCurrent(accessibility);
                _registryModule.SetValue(valueName, string.Join(UrlDelimiter.ToString(), urls.Select(u => u.ToString())));
            }
        }

        private IReadOnlyList<Uri> ReadUrls(string valueName)
        {
            if (!_registryModule.DoesRegistryValueExist(valueName))
            {
                return new List<Uri>();
            }

            return _registryModule.ReadValue<string>(valueName)
                .Split(new[] { UrlDelimiter }, StringSplitOptions.RemoveEmptyEntries)
                .Select(u => new Uri(u))
                .ToList();
        }

        public void Dispose()
        {
            _connections.Dispose();
            _tokenLock.Dispose();
        }

        private class AuthenticationRequest
        {
            public Guid ClientGuid { get; set; }
        }

        private class AuthenticationResponse
        {
            public string Token { get; set; }
        }
    }
}
