using Epic.Release.Diagnostics;
using Epic.Release.Versioning;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Finds ASP.NET core installed
    /// </summary>
    public interface IAspNetCoreModuleFinder : IAutomationObservable
    {
        /// <summary>
        /// Determines whether the ASP.NET core module is installed
        /// </summary>
        /// <returns>True if and only if ASP.NET core module is installed</returns>
        bool IsInstalled();
    }
}
