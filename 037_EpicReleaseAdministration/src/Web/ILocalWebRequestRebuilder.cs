using Epic.Release.Diagnostics;
using System;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Rebuilds the given web request, taking the machine name out in its place
    /// </summary>
    public interface ILocalWebRequestRebuilder : IAutomationObservable
    {
        /// <summary>
        /// Builds a new <see cref="Uri" /> using the local machine name in place of the hostname.
        /// </summary>
        /// <param name="baseRequestUri">The base Url that website is accessible from this machine</param>
        /// <param name="siteName">The name of the site used for determining the bindings available</param>
        /// <returns>A new uri describing the base request uri with the hostname replaced with the local machine name</returns>
        IWebRequestInfo BuildForLocalMachine(Uri baseRequestUri, string siteName);
    }
}
