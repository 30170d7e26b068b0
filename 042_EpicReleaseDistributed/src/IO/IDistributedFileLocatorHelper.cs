using Epic.Release.Diagnostics;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.IO
{
    /// <summary>
    /// Provides child file-resolution methods.
    /// </summary>
    /// <seealso cref="Epic.Release.Diagnostics.IAutomationObservable"/>
    public interface IDistributedFileLocatorHelper : IAutomationObservable
    {
        /// <summary>
        /// Attempts to get the directory from the registry.
        /// </summary>
        /// <param name="fileInfo">The <see cref="IDistributedFileInfo"/> provided by the deployment.</param>
        /// <param name="subKey">Registry key associated with the <paramref name="fileInfo"/></param>
        /// <param name="directory">Outputs the directory found in the registry. May be null.</param>
        /// <returns>True if the <paramref name="fileInfo"/> is registry backed and it was completed successfully (even if null was returned). False otherwise.</returns>
        bool TryGetDirectoryFromRegistry(IDistributedFileInfo fileInfo, IReadOnlyRegistryKey subKey, out string directory);
    }
}
