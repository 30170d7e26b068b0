using System;
using System.Collections.Generic;
using System.Net;
using Epic.Release.Diagnostics;
using Epic.Release.Text;

namespace Epic.Release.Validation.Web
{
    internal class WebRequestAttempt : AutomationObservableBase, IMultiAttemptable<RequestedHttpWebResponse>
    {
        private readonly IEnumerator<HttpWebRequest> _requests;

        public WebRequestAttempt(IEnumerable<HttpWebRequest> requests, TimeSpan maximumTimeout)
        {
            if (requests == null)
            {
                throw new ArgumentNullException("requests");
            }

            if (maximumTimeout <= TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException("maximumTimeout", maximumTimeout, "The maximum timeout must be positive.");
            }

            _requests = requests.GetEnumerator();
            if (!_requests.MoveNext())
            {
                throw new ArgumentException("requests cannot be empty.", "requests");
            }

            MaximumTimeout = maximumTimeout;
        }

        internal TimeSpan MaximumTimeout { get; }

        internal int AttemptCount { get; private set; }

        public bool ShouldAttempt => IsFirstAttempt() || TimeoutIsLessThanOrEqualToMax();

        private bool IsFirstAttempt()
        {
            return AttemptCount == 0;
        }

        private bool TimeoutIsLessThanOrEqualToMax()
        {
            return _requests.Current.Timeout <= MaximumTimeout.TotalMilliseconds;
        }

        public RequestedHttpWebResponse Execute()
        {
            AttemptCount++;
            RequestedHttpWebResponse response = new RequestedHttpWebResponse(_requests.Current.RequestUri, (HttpWebResponse)_requests.Current.GetResponse());

            OnVerbose(string.Format("Response received from {0};", _requests.Current.RequestUri));
            return response;
        }

        public bool OnExceptionCaughtShouldRethrow(Exception ex)
        {
            var webEx = ex as WebException;
            switch (webEx?.Status)
            {
                case WebExceptionStatus.Timeout:
                    OnVerbose(GetTimeoutMessage());
                    OnDebug(ex);
                    _requests.Current.Timeout *= 2;
                    return false;

                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.SendFailure:
                case WebExceptionStatus.ProtocolError:
                    var uri = _requests.Current.RequestUri;
                    if (_requests.MoveNext())
                    {
                        AttemptCount = 0;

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
            var seconds = _requests.Current.Timeout / 1000;

            return string.Format("Web request attempt {0} to {1} timed out after {2} {3}.",
                AttemptCount, _requests.Current.RequestUri, seconds, StringFormatter.ChoosePlurality(seconds, "second", "seconds"));
        }

        public void OnAfterFinalAttemptFailed()
        {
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
