/*
 * Property bag for streaming a response from an outside URL into DestinationStream. StartBytes
 * defaults to 0, SupportPartialDownload to false, and the headers to an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    internal class ExternalDownloadRequest : IExternalDownloadRequest
    {
        public Uri Url { get; set; }
        public bool SupportPartialDownload { get; set; } = default(bool);
        public long StartBytes { get; set; } = default(long);
        public Stream DestinationStream { get; set; }
        public CancellationToken CancellationToken { get; set; }
        public IReadOnlyDictionary<string, string> RequestHeaders { get; set; } = new Dictionary<string, string>();
    }
}
