/*
 * Property bag for a download-rate probe against an outside URL. DownloadSize defaults to 0, which
 * GetDownloadRateAsync rejects, so callers must set it. The header map and the set of ignored
 * status codes start empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    internal class ExternalDownloadRateRequest : IExternalDownloadRateRequest
    {
        public Uri Url { get; set; }
        public int DownloadSize { get; set; } = default(int);
        public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();
        public ISet<HttpStatusCode> StatusCodesToIgnoreAsFailure { get; set; } = new HashSet<HttpStatusCode>();
        public CancellationToken CancellationToken { get; set; }
    }
}
