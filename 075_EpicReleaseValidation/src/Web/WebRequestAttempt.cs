/*
 * Sends one HTTP request at a time from a sequence of candidate requests on behalf of a retrying
 * operation, and decides after each failure whether to retry. A timeout resends the same URL with
 * twice the timeout until the timeout exceeds the maximum. A connection, send or protocol failure
 * moves to the next candidate with a fresh attempt count. Any other failure, or running out of
 * candidates, is rethrown. ShouldAttempt, Execute and the failure callbacks all share the current
 * request and the attempt count.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Epic.Release.Diagnostics;
using Epic.Release.Text;

namespace Epic.Release.Validation.Web
{
    internal class WebRequestAttempt : AutomationObservableBase, IMultiAttemptable<RequestedHttpWebResponse>
    {
        /// <summary>
        /// Only moves forward; a candidate that has been left behind is never tried again.
        /// </summary>
        private readonly IEnumerator<HttpWebRequest> _requests;
        private HttpWebRequest _request;

        public WebRequestAttempt(IEnumerable<HttpWebRequest> requests, TimeSpan maximumTimeout)
        {
            if (requests == null)
            {
                throw new ArgumentNullException("requests");
            }

            // Zero or negative values are rejected because ShouldAttempt compares each request's
            // timeout against this value.
            if (maximumTimeout <= TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException("maximumTimeout", maximumTimeout, "The maximum timeout must be positive.");
            }

            _requests = requests.GetEnumerator();
            // Advancing here both proves the sequence is non-empty and loads the first request, so
            // _request is set from construction on.
            if (!_requests.MoveNext())
            {
                throw new ArgumentException("requests cannot be empty.", "requests");
            }

            _request = _requests.Current;

            MaximumTimeout = maximumTimeout;
        }

        internal TimeSpan MaximumTimeout { get; }

        internal int AttemptCount { get; private set; }

        /// <summary>
        /// The first attempt on each request always runs, even if its timeout is above the maximum.
        /// For example, with an initial timeout of 10000 ms and a maximum of 60 s, attempts use
        /// 10000, 20000 and 40000 ms. After the third timeout the request gets 80000 ms and
        /// ShouldAttempt turns false.
        /// </summary>
        public bool ShouldAttempt => IsFirstAttempt() || TimeoutIsLessThanOrEqualToMax();

        private bool IsFirstAttempt()
        {
            return AttemptCount == 0;
        }

        private bool TimeoutIsLessThanOrEqualToMax()
        {
            return _request.Timeout <= MaximumTimeout.TotalMilliseconds;
        }

        public RequestedHttpWebResponse Execute()
        {
            // Counted before sending, so a timeout message reports the number of the attempt that
            // just failed.
            AttemptCount++;
            RequestedHttpWebResponse response = new RequestedHttpWebResponse(_request.RequestUri, (HttpWebResponse)_request.GetResponse());

            OnVerbose(string.Format("Response received from {0};", _request.RequestUri));
            return response;
        }

        public bool OnExceptionCaughtShouldRethrow(Exception ex)
        {
            var webEx = ex as WebException;
            // Any exception other than WebException gives a null status, falls to default and is
            // rethrown.
            switch (webEx?.Status)
            {
                case WebExceptionStatus.Timeout:
                    OnVerbose(GetTimeoutMessage());
                    OnDebug(ex);
                    // Timeout is in milliseconds, and doubling replaces the request without
                    // resetting AttemptCount, so later attempts are no longer treated as first
                    // attempts.
                    _request = Resend(_request, _request.Timeout * 2);
                    return false;

                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.SendFailure:
                case WebExceptionStatus.ProtocolError:
                    var uri = _request.RequestUri;
                    if (_requests.MoveNext())
                    {
                        // Reset so the next URL's first attempt runs even if its initial timeout
                        // exceeds the maximum.
                        AttemptCount = 0;
                        _request = _requests.Current;

                        OnVerbose(string.Format("Failed to connect to {0}.", uri));
                        OnDebug(ex);
                        OnVerbose(string.Format("Attempting next URL {0}.", _requests.Current.RequestUri));
                        return false;
                    }

                    return true;

                default:
                    return true;
            }
        }

        private string GetTimeoutMessage()
        {
            // Integer division, so a timeout of 1500 ms is reported as "1 second".
            var seconds = _request.Timeout / 1000;

            return string.Format("Web request attempt {0} to {1} timed out after {2} {3}.",
                AttemptCount, _request.RequestUri, seconds, StringFormatter.ChoosePlurality(seconds, "second", "seconds"));
        }

        /// <summary>
        /// A request is sent once: the next attempt sends a new one with the same settings and the given timeout.
        /// </summary>
        private static HttpWebRequest Resend(HttpWebRequest sent, int timeout)
        {
            // Only the URI, Host, Method, timeout and certificate callback are carried over. These
            // are the settings WebRequestBuilder applies.
            HttpWebRequest request = WebRequest.CreateHttp(sent.RequestUri);
            request.Host = sent.Host;
            request.Method = sent.Method;
            request.Timeout = timeout;
            request.ServerCertificateValidationCallback = sent.ServerCertificateValidationCallback;
            return request;
        }

        public void OnAfterFinalAttemptFailed()
        {
            // If the current timeout is still within the maximum, the operation stopped for
            // another reason and is reported as too many attempts. Otherwise it is reported as
            // exceeding the maximum timeout.
            if (TimeoutIsLessThanOrEqualToMax())
            {
                OnError(Knowledgebase.GetWebReqAttExceededMaxAttempts(this));
            }
            else
            {
                OnError(Knowledgebase.GetWebReqAttExceededMaxTimeout(this));
            }
        }
    }
}
