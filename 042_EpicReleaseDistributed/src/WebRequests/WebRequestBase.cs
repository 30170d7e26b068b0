namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// A call to the management server: {Endpoint}/{ActionName}, then "/" and the parameter string when there is one.
    /// A GET to the updates endpoint that needs the agent's token unless a request says otherwise.
    /// </summary>
    public abstract class WebRequestBase : IWebRequest
    {
        protected WebRequestBase(string actionName)
        {
            ActionName = actionName;
        }

        public virtual string Endpoint => ApiConfig.UpdateEndpoint;

        public string ActionName { get; }

        public virtual WebRequestType RequestType => WebRequestType.GET;

        public virtual bool AuthenticationRequired => true;

        public virtual string GetRequestParameterString() => string.Empty;

        /// <summary>
        /// The path of this request below the server's address.
        /// </summary>
        internal string GetRelativeUrl()
        {
            var parameters = GetRequestParameterString();
            var path = Endpoint.TrimEnd('/') + "/" + ActionName;
            if (string.IsNullOrEmpty(parameters))
            {
                return path;
            }

            return parameters.StartsWith("?") || parameters.StartsWith("/") ? path + parameters : path + "/" + parameters;
        }
    }
}
