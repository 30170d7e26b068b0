using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// Interface that defines our webrequest runner
    /// </summary>
    public interface IWebRequestRunner : IDisposable
    {
        #region Events

        /// <summary>
        /// Event that is fired when there are no connections available.
        /// </summary>
        event EventHandler<string> NoConnectionAvailable;

        /// <summary>
        /// Event that is fired when a connection is gained.
        /// </summary>
        event EventHandler<string> ConnectionSuccess;

        #endregion

        /// <summary>
        /// Method that will process a web request without authentication
        /// </summary>
        /// <param name="webRequest">The web request to process</param>
        Task ExecuteWebRequest(IWebRequest webRequest);

        /// <summary>
        /// Method that will process a web request with authentication
        /// </summary>
        /// <param name="webRequest">The web request to process</param>
        /// <typeparam name="TResponseData">Expects a response of type T for the request.</typeparam>
        /// <returns>Task to await</returns>
        Task<TResponseData> ExecuteWebRequestAsync<TResponseData>(IWebRequest webRequest)
            where TResponseData : class; // Needed in our REST APIs

        /// <summary>
        /// Updates the internal and external urls which are within IWebRequestProcessor.
        /// </summary>
        /// <param name="internalUrls">Urls to be added to the processor, if new</param>
        /// <param name="externalUrls">External urls to be added to the processor, if new</param>
        Task UpdateUrlsIfNewAsync(IReadOnlyList<Uri> internalUrls, IReadOnlyList<Uri> externalUrls);

        /// <summary>
        /// Method that invalidates the credentials stored for distributed agent.
        /// </summary>
        Task InvalidateCredentialsAsync();

        /// <summary>
        /// Gets the token used for Authentication
        /// </summary>
        /// <returns>The access authentication token.</returns>
        Task<string> GetAuthenticationTokenAsync();

        /// <summary>
        /// Synchronous, unlike most members here. It returns one list, even though
        /// UpdateUrlsIfNewAsync takes internal and external URLs separately.
        /// </summary>
        IReadOnlyList<Uri> GetUrls();
    }
}
