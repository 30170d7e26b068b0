using System.Threading.Tasks;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.OpenTelemetry
{
    /// <summary>
    /// Defines the contract for retrieving
    /// and refreshing the access token.
    /// </summary>
    public interface IAccessTokenRetriever : IAutomationObservable
    {
        /// <summary>
        /// Retrieves an unencrypted access token from the distribution service.
        /// </summary>
        /// <returns>
        /// <see cref="OAuth2.AccessToken"/> object containing the token and its expiry date.
        /// </returns>
        Task<OAuth2.AccessToken> GetTokenAsync();
    }
}
