/*
 * Builds the HTTP requests for a web request validation from its configuration. The configured URL
 * comes first; when HTTP fallback is enabled for an HTTPS URL, the same URL over plain HTTP
 * follows. Each request gets HEAD or GET, the initial timeout and, if configured, a callback that
 * ignores certificate errors. For localhost URLs with a website name, the URI and Host header come
 * from the local-machine rebuilder.
 */
using Epic.Release.Administration.Web;
using Epic.Release.Net;
using System;
using System.Collections.Generic;
using System.Net;

namespace Epic.Release.Validation.Web
{
    internal class WebRequestBuilder
    {
        private readonly IWebRequestValidationConfiguration _configuration;
        private readonly ILocalWebRequestRebuilder          _requestRebuilder;


        public WebRequestBuilder(IWebRequestValidationConfiguration configuration) : this(configuration, new LocalWebRequestRebuilder()){}

        internal WebRequestBuilder(IWebRequestValidationConfiguration configuration, ILocalWebRequestRebuilder requestRebuilder)
        {
            _configuration    = configuration ?? throw new ArgumentNullException("configuration");
            _requestRebuilder = requestRebuilder ?? throw new ArgumentNullException("requestRebuilder");
        }

        /// <summary>
        /// This is a lazy iterator: each request is created only when the enumerator reaches it, so
        /// the HTTP fallback is not built until the caller moves past the first request.
        /// </summary>
        public IEnumerable<HttpWebRequest> BuildRequests()
        {
            yield return BuildRequestInternal(_configuration.RequestUrl);
            if (ShouldFallBack())
            {
                yield return BuildRequestInternal(GetHttpUrl(_configuration.RequestUrl));
            }
        }

        private HttpWebRequest BuildRequestInternal(Uri requestUrl)
        {
            IWebRequestInfo requestInfo = GetFinalRequestInfo(requestUrl);
            HttpWebRequest request      = WebRequest.CreateHttp(requestInfo.RequestUri);

            if (!string.IsNullOrEmpty(requestInfo.OverrideHostHeader))
            {
                request.Host = requestInfo.OverrideHostHeader;
            }

            // HEAD is used when only the status matters, so the server does not send a body.
            request.Method  = _configuration.StatusOnly ? "HEAD" : "GET";
            // The TimeSpan becomes whole milliseconds, so 30 seconds gives 30000.
            request.Timeout = (int)_configuration.InitialTimeout.TotalMilliseconds;

            if (_configuration.IgnoreCertificateValidationErrors)
            {
                request.ServerCertificateValidationCallback = GlobalCertificateValidationAdapter.IgnoreValidation;
            }

            return request;
        }

        private IWebRequestInfo GetFinalRequestInfo(Uri requestUrl)
        {
            // The rebuilder is used only for a host of "localhost", matched ignoring case,
            // together with a non-blank website name. Any other URL is used unchanged.
            if (!string.IsNullOrWhiteSpace(_configuration.WebsiteName) &&
                string.Equals(requestUrl.Host, "localhost", StringComparison.OrdinalIgnoreCase))
            {
                return _requestRebuilder.BuildForLocalMachine(requestUrl, _configuration.WebsiteName);
            }

            return new WebRequestInfo(requestUrl);
        }

        private bool ShouldFallBack()
        {
            // Fallback applies only when the configured URL is HTTPS. An HTTP URL yields a single
            // request even when FallbackToHttp is set.
            return _configuration.FallbackToHttp && _configuration.RequestUrl.Scheme == Uri.UriSchemeHttps;
        }

        private Uri GetHttpUrl(Uri httpsUrl)
        {
            var builder = new UriBuilder(httpsUrl) { Scheme = Uri.UriSchemeHttp, Port = -1 };
            return builder.Uri;
        }
    }
}
