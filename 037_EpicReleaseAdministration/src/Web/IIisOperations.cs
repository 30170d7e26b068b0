using Epic.Release.Diagnostics;
using Epic.Release.Service;
using Microsoft.Web.Administration;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Operations helper for the Iis in Windows 2008 R2.  This interface defines the set of operations
    /// available on an iis system.
    /// </summary>
    public interface IIisOperations : IAutomationObservable
    {
        /// <summary>
        /// Resets IIS by calling <see cref="ExtendedServiceControllerFactory.Reset" />
        /// in the most effective method for this OS
        /// </summary>
        /// <param name="extendedServiceControllerFactory"></param>
        void ResetIis(ExtendedServiceControllerFactory extendedServiceControllerFactory);

        /// <summary>
        /// Determines if proxy settings in IIS are enabled
        /// </summary>
        /// <returns>If proxy settings in IIS are already enabled</returns>
        bool IsProxyEnabled();

        /// <summary>
        /// Enables proxy settings in IIS
        /// </summary>
        /// <returns>If proxy settings were modified</returns>
        bool EnableProxy();

        /// <summary>
        /// Ensures that a section exists in the configurable with a given
        /// path and at a given configuration level.  Typically used to merge
        /// the <see cref="IWebConfigurationDocument" /> with the <see cref="Configuration" />
        /// before applying the settings.
        /// </summary>
        /// <param name="config">The configuration to update</param>
        /// <param name="sectionPath">The path to the section</param>
        /// <param name="locationPath">The configuration level that we're looking at</param>
        /// <returns>The required configurable</returns>
        IConfigurationSectionAdapter EnsureSection(IConfigurationAdapter config, string sectionPath, string locationPath);
    }
}
