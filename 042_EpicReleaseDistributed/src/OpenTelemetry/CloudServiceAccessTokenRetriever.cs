/*
 * Requests an access token through the client context's web request runner and returns it
 * unchanged, warning observers when the response holds no usable token.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.OAuth2;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.OpenTelemetry
{
    /// <summary>
    /// A retriever that requests an access token from the cloud service
    /// </summary>
    public class CloudServiceAccessTokenRetriever : AutomationObservableBase, IAccessTokenRetriever
    {
        /// <summary>
        /// The request object is static, so one instance is shared by every retriever in the
        /// process.
        /// </summary>
        private static readonly GetCloudServiceAccessToken _getCloudServiceAccessTokenRequest = new GetCloudServiceAccessToken();
        private readonly IClientContext _clientContext;

        internal CloudServiceAccessTokenRetriever(IClientContext clientContext)
        {
            _clientContext = clientContext ?? throw new ArgumentNullException(nameof(clientContext));
        }

        /// <summary>
        /// Initializes a new instance of <see cref="CloudServiceAccessTokenRetriever"/> class
        /// </summary>
        public CloudServiceAccessTokenRetriever() : this(ClientContextFactory.GetClientContext())
        {
        }

        /// <inheritdoc />
        public async Task<AccessToken> GetTokenAsync()
        {
            var token = await _clientContext.WebRequestRunner.ExecuteWebRequestAsync<AccessToken>(_getCloudServiceAccessTokenRequest);
            // A null token, or one whose Data and Key are both null, counts as empty; the warning
            // is raised but the token, null or not, is still returned, so callers must check it
            // themselves.
            if (token == null || (token.Data == null && token.Key == null))
            {
                OnWarning("To obtain a cloud service token, enable token management and authorize the machine as a gateway collector in Kuiper.");
            }
            return token;
        }
    }
}
