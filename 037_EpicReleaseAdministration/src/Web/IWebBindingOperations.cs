using Epic.Release.Diagnostics;
using System.Collections.Generic;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Provides operations for the binding functions.
    /// </summary>
    public interface IWebBindingOperations : IAutomationObservable
    {
        /// <summary>
        /// Retrieves a list of <see cref="IBindingInfo" /> containing information about all the Ip/port/host keys associated with a site.
        /// </summary>
        /// <param name="siteName">The name of the site to be queried for bindings</param>
        /// <returns>A collection of <see cref="IBindingInfo"/> items representing each binding on the site</returns>
        IReadOnlyCollection<IBindingInfo> GetIPPortHostBindings(string siteName);
    }
}
