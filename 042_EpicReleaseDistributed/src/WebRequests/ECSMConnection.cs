using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Represents a connection to an ECSM web host.
    /// </summary>
    public class ECSMConnection : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ECSMConnection"/> class.
        /// </summary>
        /// <param name="url">The URL of the web host.</param>
        /// <param name="isNew">Whether the passed <paramref name="url"/> is equivalent to the <paramref name="url"/>
        /// passed to a previous call to <see cref="BrowserRequest.SetupUsingHeartBeat"/>, <see cref="BrowserRequest.SetupUsingStandardRequest"/>, or 
        /// <see cref="BrowserRequest.SetUrl"/> or
        /// its <paramref name="url"/> was passed to the most recent call to <see cref="BrowserRequest.SetUrl"/>.</param>
        /// <param name="authToken">The authorization token (optional). If this is null or whitespace, we will not attempt to authorize with this connection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="url"/> is <see langword="null"/>.</exception>
        public ECSMConnection(Uri url, bool isNew, string authToken)
        {
            // A null URL is rejected here, before the HttpClient is created, so no half-built
            // connection exists to dispose.
            if (url == null)
            {
                throw new ArgumentNullException("url");
            }

            Url = url;
            RepresentsNewUrlSet = isNew;

            // The timeout is fixed at one minute for every connection; a request still running
            // after that is cancelled by HttpClient.
            HttpClient = new HttpClient
            {
                BaseAddress = url,
                Timeout = RequestTimeout
            };

            // Only the JSON media type is left in the Accept header, so every request through this
            // client asks for JSON.
            HttpClient.DefaultRequestHeaders.Accept.Clear();
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (!string.IsNullOrWhiteSpace(authToken))
            {
                // Authorization holds a single value, so it is removed first and adding the token
                // never meets an existing one.
                HttpClient.DefaultRequestHeaders.Remove("Authorization");
                HttpClient.DefaultRequestHeaders.Add("Authorization", authToken);
            }
        }

        /// <summary>
        /// Gets the URL of the ECSM web host.
        /// </summary>
        public Uri Url { get; }

        /// <summary>
        /// Gets or sets a value indicating whether it the passed URL is equivalent to the URL passed to a previous call to
        /// <see cref="BrowserRequest.SetupUsingHeartBeat"/>, <see cref="BrowserRequest.SetupUsingStandardRequest"/>, or 
        /// <see cref="BrowserRequest.SetUrl"/> or
        /// its URL was passed to the most recent call to <see cref="BrowserRequest.SetUrl"/>.
        /// </summary>
        public bool RepresentsNewUrlSet { get; set; }

        /// <summary>
        /// Gets the <see cref="System.Net.Http.HttpClient"/> this connection uses.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Whether or not this instance references the same URL as <paramref name="other"/>.
        /// </summary>
        public bool IsUrlEquivalent(ECSMConnection other)
        {
            // This uses Uri value equality, not reference equality. A null other throws
            // NullReferenceException.
            return Url.Equals(other.Url);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs the actual implementation to dispose of resources held by this instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The flag is set before any cleanup, so a second Dispose call does nothing.
                _disposed = true;

                // The HttpClient is only touched on an explicit Dispose, never from the finalizer,
                // where it may already have been finalized.
                if (disposing)
                {
                    if (HttpClient != null)

                    {
                        HttpClient.Dispose();
                    }
                }
            }
        }

        /// <inheritdoc />
        ~ECSMConnection()
        {
            Dispose(false);
        }

        /// <summary>
        /// One shared value, so all connections get the same limit.
        /// </summary>
        private static readonly TimeSpan RequestTimeout = TimeSpan.FromMinutes(1);
        private bool _disposed = false;
    }
}
