namespace DorroRio.Communication
{
    /// <summary>
    /// The OAuth2Authorization information.
    /// </summary>
    [System.Serializable]
    public class OAuth2AuthorizationRequest
    {
        /// <summary>
        /// The ID obtained or issued by an SMART authrorization server as part of the dynamic client registration
        /// </summary>
        public string ClientID { get; set; }
        /// <summary>
        /// CLIENT_REDIRECT_URI the redirect_uri of the client. This URI MUST exactly match one of the redirection URIs the client has registered with the authorization server,
        /// but also must uniquely identify THIS SPECIFIC application. It MUST NOT be possible for any other application to choose an
        /// arbitrary redirect_uri that belongs to someone else.
        /// </summary>
        public string RedirectUri { get; set; }
        /// <summary>
        ///  A Launch Token that would be generated for this launch. Recommended if using EHR launch.
        /// </summary>
        public string Launch { get; set; }
        /// <summary>
        /// MUST set to CODE
        /// </summary>
        public string ResponseType { get; set; }
        /// <summary>
        /// A space delimited list of the scopes being obtained.
        /// </summary>
        public string Scope { get; set; }
        /// <summary>
        /// OPTIONAL Clients are encouraged to use a state value to protect access tokens against session stealing and CSRF attacks.
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// OPTIONAL Used on the mobile platform to allow for implicit app launch from the app itself.
        /// </summary>
        public string Aud { get; set; }
        /// <summary>
        /// OPTIONAL
        /// </summary>
        public string Ticket { get; set; }
    }
}
