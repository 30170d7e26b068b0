using System.Threading.Tasks;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Provides a <see cref="ILifecycleSubsystemConfiguration"/>.
    /// </summary>
    public interface ILifecycleConfigurationProvider
    {
        /// <summary>
        /// Gets the <see cref="ILifecycleSubsystemConfiguration"/>.
        /// </summary>
        Task<ILifecycleSubsystemConfiguration> GetConfigurationAsync();
    }
}
