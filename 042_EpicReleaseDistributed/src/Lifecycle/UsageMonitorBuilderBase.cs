namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Base class for usage monitoring builders.
    /// </summary>
    /// <typeparam name="TConfiguration">The type of configuration required to build usage monitors.</typeparam>
    public abstract class UsageMonitorBuilderBase<TConfiguration> : IUsageMonitorBuilder
    {
        /// <summary>
        /// Builds an instance of <see cref="IUsageMonitor"/> using the given configuration.
        /// </summary>
        /// <param name="configuration">The configuration to use when building usage monitors.</param>
        /// <returns>An instance of <see cref="IUsageMonitor"/>.</returns>
        public abstract IUsageMonitor Build(TConfiguration configuration);

        /// <summary>
        /// Builds an instance of <see cref="IUsageMonitor"/> using the given configuration.
        /// </summary>
        /// <param name="configuration">The configuration to use when building usage monitors.</param>
        /// <returns>An instance of <see cref="IUsageMonitor"/>.</returns>
        IUsageMonitor IUsageMonitorBuilder.Build(object configuration) => Build((TConfiguration)configuration);
    }
}
