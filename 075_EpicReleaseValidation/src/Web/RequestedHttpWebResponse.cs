/*
 * Pairs an HTTP response with the URI that was requested, so callers can tell which of several
 * candidate URLs answered.
 */
using System;
using System.Net;

namespace Epic.Release.Validation.Web
{
    public class RequestedHttpWebResponse
    {
        public RequestedHttpWebResponse(Uri requestUri, HttpWebResponse response)
        {
            RequestUri = requestUri;
            Response = response;
        }

        public Uri RequestUri { get; }

        public HttpWebResponse Response { get; }
    }
}
