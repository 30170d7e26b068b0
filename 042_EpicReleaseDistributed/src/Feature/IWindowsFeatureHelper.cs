using Epic.Release.Diagnostics;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface responsible for abstracting windows feature retrieval and installation
    /// </summary>
    internal interface IWindowsFeatureHelper : IAutomationObservable
    {
        /// <summary>
        /// Method to return a collection of windows features determining whether or not they are installed on the current system
        /// </summary>
        /// <param name="features">
        /// A string collection of each feature name
        /// </param>
        /// <returns>
        /// An <see cref="IReadOnlyCollection{IWindowsFeature}"/>
        /// </returns>
        IReadOnlyCollection<IWindowsFeature> GetWindowsFeatures(IReadOnlyCollection<string> features);

        /// <summary>
        /// Method to install a series of Windows features via DISM
        /// </summary>
        /// <param name="features">Features to add</param>
        /// <param name="logPath">Path to look for log at</param>
        /// <param name="restartNeeded">Out parameter to determine if a restart is needed</param>
        void InstallWindowsFeatures(IReadOnlyCollection<string> features, string logPath, out bool restartNeeded);
    }
}
