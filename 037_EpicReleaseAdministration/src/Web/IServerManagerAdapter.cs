using System;
using System.Collections.Generic;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Adapts the ServerManager object in the Microsoft Windows Administration namespace.
    /// Represents a subset of functionality.
    /// </summary>
    public interface IServerManagerAdapter : IDisposable
    {
        /// <summary>
        /// Gets all the sites as a collection of adapted site
        /// </summary>
        /// <returns>
        /// The collection of adapted Site objects.
        /// </returns>
        IEnumerable<ISiteAdapter> Sites();

        /// <summary>
        /// Tries to retrieve a site from the ServerManager object.
        /// </summary>
        /// <param name="websiteName">The name of the site to look for in the ServerManager object</param>
        /// <param name="siteAdapter">The returned site adapter if it is found</param>
        /// <returns>True if found, false if not.</returns>
        bool TryGetSite(string websiteName, out ISiteAdapter siteAdapter);

        /// <summary>
        /// Tries to retrieve an app pool from the ServerManager object.
        /// </summary>
        /// <param name="appPoolName">Name of app pool to try to get.</param>
        /// <param name="applicationPoolAdapter">The group of apps pools to try and get the one from.</param>
        /// <returns>True if app pool exists. false if app pool does not exist. </returns>
        bool TryGetAppPool(string appPoolName, out IApplicationPoolAdapter applicationPoolAdapter);

        /// <summary>
        /// Commits changes to the Server manager.
        /// </summary>
        void CommitChanges();

        /// <summary>
        /// Gets the <see cref="IConfigurationAdapter"/> for ApplicationHost.config
        /// </summary>
        /// <returns><see cref="IConfigurationAdapter"/> for ApplicationHost.config</returns>
        IConfigurationAdapter GetApplicationHostConfiguration();
    }
}
