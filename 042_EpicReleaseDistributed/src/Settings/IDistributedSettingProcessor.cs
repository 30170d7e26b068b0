using Epic.Release.Diagnostics;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Settings
{
    /// <summary>
    /// Algorithm to save a specific <see cref="DistributedSettings"/>.
    /// This can include settings for v115 <see cref="LegacyDistributedSettingsProcessor"/>
    /// or v120 and beyond <see cref="ClientEnvironmentSettingProcessor"/>.
    /// </summary>
    internal interface IDistributedSettingProcessor : IAutomationObservable
    {
        /// <summary>
        /// Saves a <see cref="DistributedSettings"/> instance.
        /// </summary>
        /// <param name="distributedSetting">The distributed setting to save.</param>
        /// <returns>true if success, otherwise false.</returns>
        Task<bool> SaveAsync(DistributedSettings distributedSetting);
    }
}
