/*
 * Supplies action workers with the lifecycle subsystem configuration by handing the request to the
 * injected provider, which the constructor requires to be non-null.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Distributed.Lifecycle;

namespace Epic.Release.Distributed
{
    public class DistributedActionWorkerContext : IDistributedActionWorkerContext
    {
        private readonly ILifecycleConfigurationProvider _lifecycleConfigurationProvider;

        public DistributedActionWorkerContext(ILifecycleConfigurationProvider lifecycleConfigurationProvider)
        {
            this._lifecycleConfigurationProvider = lifecycleConfigurationProvider ??
                                            throw new ArgumentNullException(nameof(lifecycleConfigurationProvider));
        }

        /// <summary>
        /// Returns the provider's task without awaiting it, so faults reach the caller unchanged.
        /// </summary>
        public Task<ILifecycleSubsystemConfiguration> GetLifecycleSubsystemConfigurationAsync()
        {
            return this._lifecycleConfigurationProvider.GetConfigurationAsync();
        }
    }
}
