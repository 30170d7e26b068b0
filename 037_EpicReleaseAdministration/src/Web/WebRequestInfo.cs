using System;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// An implementation of <see cref="IWebRequestInfo"/>.
    /// </summary>
    public class WebRequestInfo : IWebRequestInfo
    {

        /// <summary>
        /// Initializes a new instance of <see cref="WebRequestInfo" />.
        /// </summary>
        /// <param name="requestUri">URL of server.</param>
        public WebRequestInfo(Uri requestUri)
        {
            // Null is rejected, so RequestUri is never null. OverrideHostHeader has no such check
            // and may stay null.
            RequestUri = requestUri ?? throw new ArgumentNullException(nameof(requestUri));
        }

        /// <summary>
        /// URL of the server.
        /// </summary>
        /// <remarks>
        /// Ex: https://remoteServer/Path
        /// </remarks>
        public Uri RequestUri { get; }

        /// <summary>
        /// Optional host name used in headers to retrieve website instead of machine name
        /// </summary>
        public string OverrideHostHeader { get; set; }
    }
}
