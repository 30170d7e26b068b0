using Epic.Release.Activation;
using Epic.Release.Administration;
using Epic.Release.Distributed.Lifecycle;
using System;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Custom context when activating components
    /// </summary>
    internal class ActivatorFactoryCreateContext : IComponentActivatorFactoryCreateContext
    {
        private readonly ILifecycleSubsystemConfiguration _lifecycleConfiguration;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lifecycleConfiguration">The Configure Release lifecycle configuration.</param>
        public ActivatorFactoryCreateContext(ILifecycleSubsystemConfiguration lifecycleConfiguration)
        {
            // The discard assignment does the null check, so the field is never null and
            // IsMachineOutOfService needs no check of its own.
            _ = lifecycleConfiguration ?? throw new ArgumentNullException(nameof(lifecycleConfiguration));
            _lifecycleConfiguration = lifecycleConfiguration;
        }

        /// <summary>
        /// Indicates if the machine's maintenance mode is effectively out of service.
        /// </summary>
        public bool IsMachineOutOfService => _lifecycleConfiguration.MaintenanceMode.IsEffectivelyOutOfService();
    }
}
