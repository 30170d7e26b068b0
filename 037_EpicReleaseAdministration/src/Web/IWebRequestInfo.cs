namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Target of an outgoing web request. OverrideHostHeader lets the Host header differ from the
    /// host in RequestUri.
    /// </summary>
    public interface IWebRequestInfo
    {
        /// <summary>
        /// The fully qualified URL being requested.
        /// </summary>
        System.Uri RequestUri { get; }
        /// <summary>
        /// Override the host header value when making the <see cref="WebRequestor.RequestUri"/>. Useful if the host header expected is different from the actual requested URI.
        /// </summary>
        string OverrideHostHeader { get; }
    }
}
