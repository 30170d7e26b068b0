namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// This interface defines a provider that hashes the configuration.
    /// </summary>
    /// <remarks>
    /// This interface allows us to hash the configuration without
    /// coupling to any specific encryption mechanism.
    /// </remarks>
    public interface IConfigurationHashProvider
    {
        /// <summary>
        /// Hashes the configuration.
        /// </summary>
        /// <param name="configuration">Configuration for all components participating in the availability lifecycle.</param>
        string GetHash(ILifecycleSubsystemConfiguration configuration);
    }
}
