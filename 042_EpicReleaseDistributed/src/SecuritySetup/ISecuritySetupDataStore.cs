using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Settings;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.SecuritySetup
{
    /// <summary>
    /// Defines an interface to save/load <see cref="SecuritySetupSettings"/> to an underlying 
    /// data store. Loading is done synchronously to avoid blocking reading required data from disk,
    /// required to populate security data steps.
    /// </summary>
    public interface ISecuritySetupDataStore : IAutomationObservable
    {
        /// <summary>
        /// Save the <see cref="SecuritySetupSettings"/> into the data store.
        /// Encrypts data stored to disk.
        /// </summary>
        /// <param name="securitySetupSettings">The setup information used to create <see cref="EpicKeySetupInformation"/>.</param>
        /// <returns>true on success, false on failure.</returns>
        Task<bool> SaveAsync(SecuritySetupSettings securitySetupSettings);

        /// <summary>
        /// Loads up the securty setup data from the underlying data store.
        /// </summary>
        /// <returns>List of security setup information stored.</returns>
        SecuritySetupSettings Load();
    }
}
