namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Base of IDownloadRequest and IPostRequest. GetRequestParameterString already starts with
    /// '?', so callers must not add another.
    /// </summary>
    public interface IWebRequest
    {
        /// <summary>
        /// Gets the service api endpoint for this request
        /// </summary>
        string Endpoint { get; }

        /// <summary>
        /// Gets the action name associated with this request
        /// </summary>
        string ActionName { get; }

        /// <summary>
        /// Gets the request type associated with this request
        /// </summary>
        WebRequestType RequestType { get; }

        /// <summary>
        /// Gets bool indicating whether the request requires and Authentication token
        /// to be sent with it.
        /// </summary>
        bool AuthenticationRequired { get; }

        /// <summary>
        /// Gets the request parameters in string form. This includes a '?' and the name and value
        /// pairs for the request parameters in this form: '?Name1=Value1&amp;Name2=Value2'
        /// </summary>
        string GetRequestParameterString();
    }
}
