/*
 * Property bag describing a general outside HTTP call for ExecuteWebRequestAsync, which passes
 * RequestTimeout on to the sender. The timeout defaults to 100 seconds and the headers to an empty
 * dictionary; the method, URL and body have no defaults.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    internal class ExternalWebRequest : IExternalWebRequest
    {
        public HttpMethod WebRequestHttpMethod { get; set; }
        public Uri Url { get; set; }
        public IReadOnlyDictionary<string, string> RequestHeaders { get; set; } = new Dictionary<string, string>();
        public CancellationToken CancellationToken { get; set; }
        public TimeSpan RequestTimeout { get; set; } = TimeSpan.FromSeconds(100);
        public object RequestBody { get; set; }
    }
}
