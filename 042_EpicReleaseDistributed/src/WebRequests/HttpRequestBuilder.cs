/*
 * Turns the external request descriptions into HttpRequestMessage objects. There are three kinds:
 * plain requests with an optional JSON body, file downloads with an optional resume range, and
 * rate-probe downloads with a fixed byte range. Each builder rejects a null request or a null URL
 * before anything else, then sets the URI and method and copies the caller's headers. Only the
 * plain builder ever adds content, and only for POST.
 */
using Epic.Release.Data;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Epic.Release.Distributed.WebRequests
{
    public class HttpRequestBuilder : IHttpRequestBuilder
    {
        public HttpRequestMessage BuildRequest(IExternalWebRequest webRequest)
        {
            if (webRequest == null)
            {
                throw new ArgumentNullException(nameof(webRequest));
            }

            if (webRequest.Url is null)
            {
                throw new InvalidOperationException("The URL cannot be empty");
            }

            // The method comes from the request itself here; the two download builders always use
            // GET.
            HttpRequestMessage httpRequestMessage = new HttpRequestMessage
            {
                RequestUri = webRequest.Url,
                Method = webRequest.WebRequestHttpMethod
            };

            AddRequestBody(webRequest, httpRequestMessage);
            AddRequestHeaders(webRequest.RequestHeaders, httpRequestMessage);

            return httpRequestMessage;
        }

        public HttpRequestMessage BuildDownloadRequest(IExternalDownloadRequest webRequest)
        {
            if (webRequest == null)
            {
                throw new ArgumentNullException(nameof(webRequest));
            }

            if (webRequest.Url is null)
            {
                throw new InvalidOperationException("The URL cannot be empty");
            }

            HttpRequestMessage httpRequestMessage = new HttpRequestMessage
            {
                RequestUri = webRequest.Url,
                Method = HttpMethod.Get
            };

            AddRequestHeaders(webRequest.RequestHeaders, httpRequestMessage);

            // A range from StartBytes with no end is sent whenever partial download is supported,
            // even at offset 0, or whenever a nonzero offset is asked for; a start of 1000 yields
            // bytes=1000-.
            if (webRequest.SupportPartialDownload || webRequest.StartBytes > 0)
            {
                httpRequestMessage.Headers.Range = new RangeHeaderValue(webRequest.StartBytes, null);
            }

            return httpRequestMessage;
        }

        /// <inheritdoc/>
        public HttpRequestMessage BuildDownloadRateRequest(IExternalDownloadRateRequest webRequest)
        {
            if (webRequest == null)
            {
                throw new ArgumentNullException(nameof(webRequest));
            }

            if (webRequest.Url is null)
            {
                throw new InvalidOperationException("The URL cannot be empty");
            }

            HttpRequestMessage httpRequestMessage = new HttpRequestMessage
            {
                RequestUri = webRequest.Url,
                Method = HttpMethod.Get
            };

            // Always attempt download rate observation using partial downloads. All downloads with size less than the threshold size will be downloaded completely and will be observed with no data loss i.e. the partial download contents are appended to the full download.
            httpRequestMessage.Headers.Range = new RangeHeaderValue(0, webRequest.DownloadSize);

            // Rate-request headers are added without a null check, so Headers must not be null,
            // and a name the request-header collection rejects makes Add throw.
            foreach (var header in webRequest.Headers)
            {
                httpRequestMessage.Headers.Add(header.Key, header.Value);
            }

            return httpRequestMessage;
        }

        private void AddRequestBody(IExternalWebRequest webRequest, HttpRequestMessage httpRequestMessage)
        {
            if (webRequest == null)
            {
                throw new ArgumentNullException(nameof(webRequest));
            }

            if (httpRequestMessage == null)
            {
                throw new ArgumentNullException(nameof(httpRequestMessage));
            }

            // We cannot have a body in get request, so if we have a get request, we would
            // just ignore the request body.
            if (webRequest.WebRequestHttpMethod == HttpMethod.Post && webRequest.RequestBody != null)
            {
                // Bodies are serialized only for POST with a non-null body; any other method, PUT
                // included, is sent with no content.
                string jsonBody = JsonSerializationHelper.ConvertToJson(webRequest.RequestBody);
                // Content is sent as UTF-8 text with the JSON media type.
                httpRequestMessage.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            }
        }

        private void AddRequestHeaders(System.Collections.Generic.IReadOnlyDictionary<string, string>? requestHeaders, HttpRequestMessage request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Null or empty header maps are skipped; names that belong to content headers, such as
            // Content-Type, make Headers.Add throw.
            if ((requestHeaders is not null) && requestHeaders.Any())
            {
                // Add additional headers, as specified in the external request
                foreach (var header in requestHeaders)
                {
                    request.Headers.Add(header.Key, header.Value);
                }
            }
        }
    }
}
