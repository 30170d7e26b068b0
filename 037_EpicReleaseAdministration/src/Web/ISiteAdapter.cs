using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Adapts the Site object from the Microsoft Web Administration namespace.
    /// </summary>
    public interface ISiteAdapter
    {
        /// <summary>
        /// Attempts to retrieve the given application from this site
        /// </summary>
        /// <param name="applicationName">The name of the application within the site</param>
        /// <param name="applicationAdapter">The application we found within the site (only non-null if the function returns true)</param>
        /// <returns>True if the application was found, false if not</returns>
        bool TryGetApplication(string applicationName, out IApplicationAdapter applicationAdapter);

        /// <summary>
        /// Gets the name of the site in IIS.
        /// </summary>
        string SiteName { get; }
    }
}
