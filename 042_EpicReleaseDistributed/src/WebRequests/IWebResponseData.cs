using System.Net;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// When Success is false, Message holds the error text, and FormatUnsuccessfulResponse combines
    /// it with StatusCode.
    /// </summary>
    public interface IWebResponseData
    {
        /// <summary>
        /// Gets any object data we retrieved from the request
        /// </summary>
        object Data { get; }

        /// <summary>
        /// Gets a value indicating whether the request was successful.
        /// </summary>
        bool Success { get; }

        /// <summary>
        /// Gets the HTTP response status code.
        /// </summary>
        HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Gets the response message. If <see cref="Success"/> is false,
        /// this will contain an error message.
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Formats the unsuccessful response with the status code and message,
        /// which is useful for debugging.
        /// </summary>
        /// <returns>The formatted message.</returns>
        string FormatUnsuccessfulResponse();
    }
}
