using System.Collections.Generic;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Interface for a downloader for printer driver settings
    /// </summary>
    public interface IPrinterDriverSettingsDownloader : IAutomationObservable
    {
        /// <summary>
        /// Tries to downloads the driver settings from the server
        /// </summary>
        /// <returns>
        /// A task indicating if the operation succeeds. Gives a dictionary of printer driver to
        /// the path of the settings file for the driver, if the operation succeeds. Gives null,
        /// if the operation fails.
        /// </returns>
        Task<IReadOnlyDictionary<string, string>> DownloadDriverSettingsAsync();
        
        /// <summary>
        /// Deletes the specified files
        /// </summary>
        /// <param name="filePaths">The paths to the files to clean up</param>
        void CleanUpFiles(IEnumerable<string> filePaths);
    }
}
