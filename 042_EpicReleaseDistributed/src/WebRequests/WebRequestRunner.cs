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
using Epic.Release.Distributed.OAuth2;
using Epic.Release.Distributed.Registry;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Sends the agent's requests to its management server. The server addresses are those the install (/H) and the
    /// settings hand on, kept (encrypted) in the registry; addresses not yet used are tried first and become the
    /// current ones once one answers, then internal ones before external ones. Requests that need authentication
    /// carry the token the server's auth endpoint gave in answer to this machine's access request (an access token
    /// from AuthenticationTokenGenerator, encrypted for the server; the answer is encrypted for this machine and must
    /// echo the request's challenge); a 401 asks for a new one once. A failed answer throws.
    /// </summary>
    internal class WebRequestRunner : IWebRequestRunner
    {
        internal const string InternalUrlsValueName = "KuiperInternalURLs";
        internal const string ExternalUrlsValueName = "KuiperExternalURLs";
        internal const string NewInternalUrlsValueName = "KuiperNewInternalURLs";
        internal const string NewExternalUrlsValueName = "KuiperNewExternalURLs";
        private const char UrlDelimiter = ';';

        private readonly IRegistryModule _registryModule;
        private readonly Func<AuthenticationTokenGenerator> _tokenGenerator;
        private readonly SemaphoreSlim _tokenLock = new SemaphoreSlim(1, 1);
        private readonly ECSMConnectionCollection _connections = new ECSMConnectionCollection();
        private readonly object _connectionsLock = new object();
        private string _token;

        public WebRequestRunner(IRegistryModule registryModule, IClientContext clientContext)
            : this(registryModule, () => new AuthenticationTokenGenerator(clientContext, RunContext.Settings.ImageInfo.GetDataAccessor(registryModule)))
        {
        }

        internal WebRequestRunner(IRegistryModule registryModule, Func<AuthenticationTokenGenerator> tokenGenerator)
        {
            _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
            _tokenGenerator = tokenGenerator ?? throw new ArgumentNullException(nameof(tokenGenerator));
            _connections.Add(false, UrlAccessibility.InternalUrl, null, ReadUrls(InternalUrlsValueName));
            _connections.Add(false, UrlAccessibility.ExternalUrl, null, ReadUrls(ExternalUrlsValueName));
            _connections.Add(true, UrlAccessibility.InternalUrl, null, ReadUrls(NewInternalUrlsValueName));
            _connections.Add(true, UrlAccessibility.ExternalUrl, null, ReadUrls(NewExternalUrlsValueName));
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
            UpdateUrlsIfNew(UrlAccessibility.InternalUrl, NewInternalUrlsValueName, internalUrls);
            UpdateUrlsIfNew(UrlAccessibility.ExternalUrl, NewExternalUrlsValueName, externalUrls);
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
                    var generator = _tokenGenerator();
                    var body = JsonSerializationHelper.ConvertToJson(await generator.GenerateAsync().ConfigureAwait(false));
                    using (var response = await SendToFirstAnsweringAsync(ApiConfig.AuthEndpoint, HttpMethod.Post, body, null, CancellationToken.None).ConfigureAwait(false))
                    {
                        await EnsureSuccessAsync(response).ConfigureAwait(false);
                        var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
#pragma warning disable 618
                        var answer = AccessTokenEncryptionHelper.Decrypt<AccessResponseTokenData>(
                            JsonSerializationHelper.ConvertFromJson<AccessToken>(content), _registryModule.ReadEncryptedValue<byte[]>("PrivateKey"));
#pragma warning restore 618
                        if (answer.Challenge == null || !answer.Challenge.SequenceEqual(generator.LatestChallenge))
                        {
                            throw new HttpRequestException("The server's answer to the access request does not echo its challenge.");
                        }

                        _token = answer.Token;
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
                cancellationToken.ThrowIfCancellationRequested();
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
                        if (connection.RepresentsNewUrlSet)
                        {
                            MoveNewUrlsToCurrent();
                        }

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
            _connections.Get(true, UrlAccessibility.InternalUrl).Concat(_connections.Get(true, UrlAccessibility.ExternalUrl))
                .Concat(_connections.Get(false, UrlAccessibility.InternalUrl)).Concat(_connections.Get(false, UrlAccessibility.ExternalUrl));

        /// <summary>
        /// New addresses are kept apart until one of them answers.
        /// </summary>
        private void UpdateUrlsIfNew(UrlAccessibility accessibility, string newValueName, IReadOnlyList<Uri> urls)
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
                WriteUrls(newValueName, urls);
            }
        }

        private void MoveNewUrlsToCurrent()
        {
            lock (_connectionsLock)
            {
                foreach (var (accessibility, valueName, newValueName) in new[]
                         {
                             (UrlAccessibility.InternalUrl, InternalUrlsValueName, NewInternalUrlsValueName),
                             (UrlAccessibility.ExternalUrl, ExternalUrlsValueName, NewExternalUrlsValueName),
                         })
                {
                    var newUrls = _connections.Get(true, accessibility).Select(c => c.Url).ToList();
                    if (newUrls.Count == 0)
                    {
                        continue;
                    }

                    _connections.MoveNewToCurrent(accessibility);
                    WriteUrls(valueName, newUrls);
                    WriteUrls(newValueName, new List<Uri>());
                }
            }
        }

        private void WriteUrls(string valueName, IReadOnlyList<Uri> urls) =>
            _registryModule.SetEncryptedValue(valueName, string.Join(UrlDelimiter.ToString(), urls.Select(u => u.ToString())));

        private IReadOnlyList<Uri> ReadUrls(string valueName)
        {
            if (!_registryModule.DoesRegistryValueExist(valueName))
            {
                return new List<Uri>();
            }

            byte[] stored = _registryModule.ReadValue<byte[]>(valueName);
            if (stored == null || stored.Length == 0)
            {
                // The install leaves an empty value until it has addresses.
                return new List<Uri>();
            }

            return _registryModule.ReadEncryptedValue<string>(valueName)
                .Split(new[] { UrlDelimiter }, StringSplitOptions.RemoveEmptyEntries)
                .Select(u => new Uri(u))
                .ToList();
        }

        public void Dispose()
        {
            _connections.Dispose();
            _tokenLock.Dispose();
        }
    }
}
