namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface that represents a Post request
    /// </summary>
    public interface IPostRequest : IWebRequest
    {
        /// <summary>
        /// Holds the body data for the post request
        /// </summary>
        object BodyData { get; }
    }
}
