using System.Net;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// The outcome of one web request: the data read from a successful answer, or the failure's status and message.
    /// </summary>
    public class WebResponseData<T> : IWebResponseData where T : class
    {
        public T Data { get; set; }

        object IWebResponseData.Data => Data;

        public bool Success { get; set; }

        public HttpStatusCode StatusCode { get; set; }

        public string Message { get; set; }

        public string FormatUnsuccessfulResponse() => $"({(int)StatusCode}) {Message}";
    }
}
