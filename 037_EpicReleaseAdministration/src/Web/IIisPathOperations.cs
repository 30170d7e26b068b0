using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Operations helper related to getting/setting the physical path for applications.
    /// </summary>
    public interface IIisPathOperations : IAutomationObservable
    {
        /// <summary>
        /// Changes the physical path for a given application in a given website.
        /// </summary>
        /// <param name="website">The website name that contains the application.</param>
        /// <param name="application">The name of the application to modify the physical path of.</param>
        /// <param name="physicalPath">The new physical path of the application.</param>
        /// <returns>True on success; false otherwise.</returns>
        bool ChangeApplicationPhysicalPath(string website, string application, string physicalPath);

        /// <summary>
        /// Gets the physical path for a given application in a given website.
        /// </summary>
        /// <param name="website">The website name that contains the application.</param>
        /// <param name="application">The name of the application to get the physical path of.</param>
        /// <param name="physicalPath">output param, the physical path of the application.</param>
        /// <returns>True on success; false otherwise.</returns>
        bool GetApplicationPhysicalPath(string website, string application, out string physicalPath);

        /// <summary>
        /// Ensures that a path is in a format that IIS7 seem to expect to see it in IIS.
        /// </summary>
        /// <param name="inputPath">The path to ensure.</param>
        /// <returns>The path in a proper format.</returns>
        string EnsureValidPathString(string inputPath);

        /// <summary>
        /// Gets whether sub-directory configuration is allowed for the specified application.
        /// </summary>
        /// <param name="serverManager">The server manager.</param>
        /// <param name="webSite">The web site name.</param>
        /// <param name="application">The application name.</param>
        bool? GetAllowSubDirConfig(ServerManager serverManager, string webSite, string application);

        /// <summary>
        /// Sets the allowSubDirConfig value on the specified application.
        /// </summary>
        /// <param name="serverManager">The server manager.</param>
        /// <param name="webSite">The web site name.</param>
        /// <param name="application">The application name.</param>
        /// <param name="allowSubDirConfig">Whether sub-directory configuration is allowed.</param>
        void SetAllowSubDirConfig(ServerManager serverManager, string webSite, string application, bool allowSubDirConfig);

        /// <summary>
        /// Attempts to set the application pre-load option to true for a given website and
        /// application within that website
        /// </summary>
        /// <param name="webSite">Name of the website containing the application</param>
        /// <param name="application">Virtual path of application in the website</param>
        /// <returns>True if the attempt was made </returns>
        bool TrySetApplicationPreloadEnabled(string webSite, string application);

        /// <summary>
        /// Determines if the given application exists and has child applications
        /// </summary>
        /// <param name="websiteName">The website name to host the application</param>
        /// <param name="applicationName">The name of the application to create</param>
        bool ExistsApplicationWithChildren(string websiteName, string applicationName);
     }
}
