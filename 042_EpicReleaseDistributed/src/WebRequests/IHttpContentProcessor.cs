using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.WebRequests
{
    using Epic.Release.Diagnostics;

    /// <summary>
    /// Defines a contract for objects that process <see cref="HttpResponseMessage"/> objects.
    /// </summary>
    public interface IHttpContentProcessor
    {
        /// <summary>
        /// Copies the HTTP response content to a destination stream.
        /// </summary>
        /// <param name="httpContent">The <see cref="HttpContent"/> instance to copy.</param>
        /// <param name="destinationStream">The destination stream.</param>
        /// <returns>A task that tracks the asynchronous copy operation.</returns>
        Task CopyToStreamAsync(HttpContent httpContent, Stream destinationStream);

        /// <summary>
        /// Converts an <see cref="HttpResponseMessage"/> to a <see cref="WebResponseData{T}"/>.
        /// </summary>
        /// <typeparam name="T">The type to convert to.</typeparam>
        /// <param name="response">The <see cref="HttpResponseMessage"/> instance.</param>
        /// <returns>Task that gets the result when the operation completes.</returns>
        Task<WebResponseData<T>> FromResponseMessageAsync<T>(HttpResponseMessage response)
            where T : class;
    }
}
