using Epic.Release.Administration;
using Epic.Release.Data;
using Epic.Release.Security;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// An <see cref="IConfigurationHashProvider"/> which returns the hash of a JSON string, interpreted as binary, and
    /// encoded into a Base64 string. This allows comparison of values using a simple equality operator in different
    /// logical memory spaces.
    /// </summary>
    public class JsonConfigurationHashProvider : IConfigurationHashProvider
    {
        /// <summary>
        /// Digest applied to the UTF-8 JSON form of the configuration.
        /// </summary>
        private readonly IHashAlgorithm _hashAlgorithm;

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonConfigurationHashProvider"/> class.
        /// </summary>
        /// <param name="hashAlgorithm">The hash algorithm</param>
        /// <exception cref="System.ArgumentNullException">If the hash algorithm is <c>null</c></exception>
        public JsonConfigurationHashProvider(IHashAlgorithm hashAlgorithm)
        {
            _hashAlgorithm = hashAlgorithm ?? throw new System.ArgumentNullException(nameof(hashAlgorithm));
        }

        /// <inheritdoc />
        public string GetHash(ILifecycleSubsystemConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new System.ArgumentNullException(nameof(configuration));
            }

            var configurationForHashing = new LifecycleSubsystemConfiguration(configuration) {IsStatusReportRequested = false}; // Don't include this property in the hashing

            // Only TransitioningOutOfService is folded, and only without explicit out-of-service
            // behavior. Every other maintenance mode is hashed as it is.
            if (!configuration.UseExplicitOutOfServiceMaintenanceBehavior && configuration.MaintenanceMode is MaintenanceModeStatus.TransitioningOutOfService)
            {
                // Don't count variations of 'Maintenance(Required)' vs 'Out of Service' as version changes when there's
                //     no explicit emergency maintenance configuration.
                configurationForHashing.MaintenanceMode = MaintenanceModeStatus.OutOfService;
            }

            // Equal configurations give equal Base64 strings, so versions can be compared with
            // plain string equality across processes.
            return Transform.ConvertBytesToBase64(_hashAlgorithm.ComputeHash(JsonSerializationHelper.ConvertToJsonBinary(configurationForHashing)));
        }
    }
}
