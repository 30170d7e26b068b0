using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Settings;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Persists feature scan settings to disk and reads them back. Save reports failure through its
    /// return value, and LoadAsync returns the settings asynchronously.
    /// </summary>
    public interface IFeatureScanConfigurationDataStore : IAutomationObservable
    {
        /// <summary> Saves the specified feature scan settings to disk
        /// </summary>
        /// <param name="featureScanSettings"> Validated Feature scan settings to store</param>
        /// <returns>True if successful, false otherwise</returns>
        bool Save(FeatureScanSettings featureScanSettings);

        /// <summary>
        /// Loads the feature scan settings from disk
        /// </summary>
        /// <returns>
        /// The loaded feature scan settings
        /// </returns>
        Task<FeatureScanSettings> LoadAsync();
    }
}
