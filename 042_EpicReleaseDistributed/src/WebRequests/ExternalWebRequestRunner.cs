/*
 * Runs HTTP calls to outside URLs in three forms: a typed request whose body is read into
 * WebResponseData, a download copied into a caller's stream, and a timed probe that estimates the
 * download rate. Each method has the request builder create an HttpRequestMessage, hands it to the
 * sender, and disposes it when finished. Failures after the argument checks are caught and turned
 * into an unsuccessful WebResponseData by ProcessWebException instead of being thrown, so callers
 * check Success rather than catching exceptions. Progress messages go through OnVerbose and
 * OnDebug from the base class.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Extensions;

namespace Epic.Release.Distributed.WebRequests
{
    public class ExternalWebRequestRunner : AutomationObservableBase, IExternalWebRequestRunner
    {
        /// <summary>
        /// These three collaborators are set once in the constructor, shared by every call, and
        /// never null.
        /// </summary>
        private readonly IHttpSender _httpSender;
        private readonly IHttpContentProcessor _httpContentProcessor;
        private readonly IHttpRequestBuilder _httpRequestBuilder;
        
        /// <summary>
        /// Wires the standard sender, content processor and request builder around the given client
        /// factory.
        /// </summary>
        public ExternalWebRequestRunner(IHttpClientFactory httpClientFactory)
            : this(new HttpClientSender(httpClientFactory), new HttpContentProcessor(), new HttpRequestBuilder())
        {}
        
        /// <summary>
        /// Replaces only the content processor while keeping the standard sender and builder.
        /// </summary>
        internal ExternalWebRequestRunner(IHttpClientFactory httpClientFactory, IHttpContentProcessor httpContentProcessor)
            : this(new HttpClientSender(httpClientFactory), httpContentProcessor, new HttpRequestBuilder())
        {}

        /// <summary>
        /// Every other constructor chains to this one, so the null checks here cover all of them
        /// and fail at construction rather than on the first request.
        /// </summary>
        internal ExternalWebRequestRunner(IHttpSender httpSender, IHttpContentProcessor httpContentProcessor, IHttpRequestBuilder httpRequestBuilder)
        {
            _httpSender = httpSender ?? throw new ArgumentNullException(nameof(httpSender));
            _httpContentProcessor = httpContentProcessor ?? throw new ArgumentNullException(nameof(httpContentProcessor));
            _httpRequestBuilder = httpRequestBuilder ?? throw new ArgumentNullException(nameof(httpRequestBuilder));
        }

        /// <summary>
        /// Builds, sends and reads a request, then returns the processed response whatever its
        /// status. A non-success status comes back as Success false from the content processor
        /// rather than as an exception.
        /// </summary>
        public async Task<WebResponseData<T>> ExecuteWebRequestAsync<T>(IExternalWebRequest webRequest) where T : class
        {
            // Outside the try block, so a null request is the one case that throws instead of
            // returning a failed result.
            if (webRequest == null)
            {
                throw new ArgumentNullException(nameof(webRequest));
            }

            try
            {
                // The using block disposes the request message once the response has been read.
                using (var req = _httpRequestBuilder.BuildRequest(webRequest))
                {
                    var responseMessage = await _httpSender.SendAsync(req, webRequest.CancellationToken, webRequest.RequestTimeout).ConfigureAwait(false);
                    var statusCode = responseMessage.StatusCode;
                    // The body is read before the status is checked, so the content processor
                    // decides success and builds the message for error statuses.
                    var responseData = await _httpContentProcessor.FromResponseMessageAsync<T>(responseMessage).ConfigureAwait(false);

                    // Only successful calls are logged here; failures are reported only through
                    // the returned data.
                    if (responseMessage.IsSuccessStatusCode)
                    {
                        OnVerbose($"Web request to {webRequest.Url.Host} completed successfully");
                    }

                    return responseData;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building, sending or reading, including timeouts and
                // cancellation, become a failed WebResponseData.
                return ProcessWebException<T>(ex);
            }
        }
        
        /// <summary>
        /// Streams a response body into the caller's DestinationStream. This method writes to the
        /// stream but does not dispose it.
        /// </summary>
        public async Task<WebResponseData<object>> ProcessDownloadRequestAsync(IExternalDownloadRequest webRequest)
        {
            if (webRequest == null)
            {
                throw new ArgumentNullException(nameof(webRequest));
            }

            try
            {
                using (var req = _httpRequestBuilder.BuildDownloadRequest(webRequest))
                {
                    // No timeout argument is passed here, unlike in ExecuteWebRequestAsync.
                    var responseMessage = await _httpSender.SendAsync(req, webRequest.CancellationToken).ConfigureAwait(false);
                    // A non-success status throws here, and the catch turns it into a failed
                    // result, so nothing is copied to the destination stream for an error
                    // response.
                    responseMessage.EnsureSuccessStatusCode();
                    await _httpContentProcessor.CopyToStreamAsync(responseMessage.Content, webRequest.DestinationStream).ConfigureAwait(false);
                    OnVerbose("Download completed successfully");
                    // The result reports OK even when the server sent a different 2xx status.
                    return new WebResponseData<object>()
                    {
                        StatusCode = HttpStatusCode.OK,
                        Success = true
                    };
                }
            }
            catch (Exception ex)
            {
                return ProcessWebException<object>(ex);
            }
        }

        /// <summary>
        /// Times one send and converts the reported Content-Length into bytes per second. A status
        /// listed in StatusCodesToIgnoreAsFailure counts as success with a rate of long.MaxValue. A
        /// missing Content-Length or a zero elapsed time also leaves the rate at long.MaxValue.
        /// </summary>
        public async Task<IExternalDownloadRateResult> GetDownloadRateAsync(IExternalDownloadRateRequest webRequest)
        {
            if (webRequest == null)
            {
                throw new ArgumentNullException(nameof(webRequest));
            }

            // This check sits before the try block, so a size of zero or less throws to the caller
            // instead of coming back as a failed result.
            if (webRequest.DownloadSize <= 0)
            {
                throw new InvalidOperationException("The download size must be greater than 0");
            }

            try
            {
                using (var req = _httpRequestBuilder.BuildDownloadRateRequest(webRequest))
                {
                    // MeasureOperationAsync records how long the lambda took and reports any
                    // exception through Succeeded and ExceptionThrown instead of throwing it.
                    var callResult = await OperationWrapper.MeasureOperationAsync(() => _httpSender.SendAsync(req, webRequest.CancellationToken)).ConfigureAwait(false);
                    if (!callResult.Succeeded)
                    {
                        // Wrapping the exception as DownloadException sends it to the catch below,
                        // which turns it into a failed result.
                        throw new DownloadException("An exception occurred when measuring the download rate.", callResult.ExceptionThrown);
                    }

                    var responseMessage = callResult.Result;
                    var downloadRate = long.MaxValue;
                    // If an http status code to ignore was sent in, return max long as the download rate.
                    // Max long allows this bandwidth to be selected if there are no better ones.
                    if (webRequest.StatusCodesToIgnoreAsFailure.Contains(responseMessage.StatusCode))
                    {
                        return new ExternalDownloadRateResult
                        {
                            DownloadRate = downloadRate,
                            ResponseData = new WebResponseData<object>()
                            {
                                StatusCode = responseMessage.StatusCode,
                                Success = true
                            }
                        };
                    }
                
                    // Any other non-success status throws here, and the result comes back failed
                    // with DownloadRate left at 0.
                    responseMessage.EnsureSuccessStatusCode();

                    // The rate is based on the Content-Length header, not on bytes actually
                    // counted from the body.
                    var bytesRead = responseMessage.Content.Headers.ContentLength;
                    if (bytesRead == null)
                    {
                        OnVerbose($"The connection was successful to {req.RequestUri.Host} but unable to determine the download rate.");
                    }
                    else
                    {
                        var totalMillisecondsElapsed = callResult.ElapsedTime.TotalMilliseconds;
                        OnDebug($"Read {bytesRead} bytes in {(long)totalMillisecondsElapsed} milliseconds from {req.RequestUri.Host}");

                        // Avoid division by zero
                        if (totalMillisecondsElapsed > 0)
                        {
                            // For example, 500,000 bytes in 250 ms gives 500000 * 1000 / 250 =
                            // 2,000,000 bytes per second; the cast to long truncates any fraction.
                            var bytesPerSecond = bytesRead*1000.0/totalMillisecondsElapsed;
                            downloadRate = (long)bytesPerSecond;
                        }
                    }

                    // As in the download path, a measured success reports OK regardless of the
                    // actual 2xx code.
                    return new ExternalDownloadRateResult
                    {
                        DownloadRate = downloadRate,
                        ResponseData = new WebResponseData<object>()
                        {
                            StatusCode = HttpStatusCode.OK,
                            Success = true
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                // DownloadRate is not set here, so a failed probe carries 0.
                return new ExternalDownloadRateResult
                {
                    ResponseData = ProcessWebException<object>(ex)
                };
            }
        }

        /// <summary>
        /// Maps an exception to a failed WebResponseData in one of three ways. A WebException
        /// carrying an HttpWebResponse keeps that response's status code. A TaskCanceledException
        /// is reported as either a timeout or a shutdown. Anything else keeps the default status
        /// and collects all exception messages.
        /// </summary>
        private WebResponseData<T> ProcessWebException<T>(Exception ex) 
            where T : class
        {
            if (ex is WebException webExceptionWithResponse && webExceptionWithResponse.Response is HttpWebResponse response)
            {
                var message = $"Response returned status code \"{response.StatusCode.ToDescription()}\" with status description \"{response.StatusDescription}\".";

                return new WebResponseData<T>()
                {
                    StatusCode = response.StatusCode,
                    Success = false,
                    Message = message
                };
            }
            else if (ex is TaskCanceledException canceled)
            {
                // If the token attached to the cancellation was not itself cancelled, the
                // cancellation did not come from the caller, so it is reported as RequestTimeout.
                if (!canceled.CancellationToken.IsCancellationRequested)
                {
                    return new WebResponseData<T>()
                    {
                        StatusCode = HttpStatusCode.RequestTimeout,
                        Success = false,
                        Message = "The request timed out."
                    };
                }
                
                // A requested cancellation is reported without a status code, leaving StatusCode
                // at its default.
                return new WebResponseData<T>()
                {
                    Success = false,
                    Message = "Shutdown was requested."
                };
            }

            // Every other exception ends up here, including the DownloadException and the
            // EnsureSuccessStatusCode errors above.
            return new WebResponseData<T>()
            {
                Success = false,
                Message = ex.GetAllExceptionMessages()
            };
        }
    }
}
