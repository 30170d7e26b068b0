/*
 * Turns HTTP responses into WebResponseData and copies download bodies into streams. A null
 * response and a non-success status both give a failed result rather than an exception. Only a
 * successful response has its body deserialized into T.
 */
using Epic.Release.Extensions;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.WebRequests
{
    internal class HttpContentProcessor : IHttpContentProcessor
    {
        public async Task CopyToStreamAsync(HttpContent httpContent, Stream destinationStream)
        {
            await httpContent.CopyToAsync(destinationStream).ConfigureAwait(false);
        }

        public async Task<WebResponseData<T>> FromResponseMessageAsync<T>(HttpResponseMessage response) where T : class
        {
            // Returns a failed result with no status code instead of throwing.
            if (response == null)
            {
                return new WebResponseData<T>()
                {
                    Success = false,
                    Message = "Response is null"
                };
            }

            if (!response.IsSuccessStatusCode)
            {
                var details = string.Empty;
                // The error body is read as text and quoted in the message so the server's
                // explanation reaches the caller; an empty body adds nothing to the message.
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!string.IsNullOrEmpty(content))
                {
                    details = $" and body \"{content}\"";
                }

                return new WebResponseData<T>()
                {
                    Message = $"Response returned status code \"{response.StatusCode.ToDescription()}\" with reason phrase \"{response.ReasonPhrase}\" {details}.",
                    StatusCode = response.StatusCode,
                    Success = false
                };
            }

            // ReadAsAsync deserializes the body using the content's media type formatters. A body
            // that cannot be parsed throws, and the runner's catch turns that into a failed
            // result.
            var responseData = await response.Content.ReadAsAsync<T>().ConfigureAwait(false);

            return new WebResponseData<T>()
            {
                Data = responseData,
                StatusCode = response.StatusCode,
                Success = true
            };
        }
    }
}
