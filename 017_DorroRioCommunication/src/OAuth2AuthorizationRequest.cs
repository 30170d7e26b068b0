using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// DTO to hold oauth2 related paramaters.
    /// </summary>
    [Serializable]
    public class OAuth2AuthorizationRequest
    {
        /// <summary>
        /// The OAuth2 client id.
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// Where to redirect after authorization completes.
        /// </summary>
        public string RedirectUri { get; set; }

        /// <summary>
        /// Opaque identifier passed with the oauth/authorize request
        /// </summary>
        public string Launch { get; set; }

        /// <summary>
        /// OAuth2 response type, typically 'code'.
        /// </summary>
        public string ResponseType { get; set; }

        /// <summary>
        /// Request scope, this client typically only uses bedrock scopes.
        /// </summary>
        public string Scope { get; set; }

        /// <summary>
        /// State sent in oauth/authorize request.  State will be returned in token response and can be used to prevent replay attacks.
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Id of the system being launched
        /// </summary>
        public string Aud { get; set; }

        /// <summary>
        /// ticket value (opaque authorization code) passed during smart launch.
        /// </summary>
        public string Ticket { get; set; }
    }
}
