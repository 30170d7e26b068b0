using System.Threading.Tasks;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Defines a factory to create a <see cref="ILifecycleComponents"/>.
    /// </summary>
    public interface ILifecycleComponentFactory
    {
        /// <summary>
        /// Creates a <see cref="ILifecycleComponents"/>.
        /// </summary>
        /// <param name="context">Provides context about the client's current lifecycle state.</param>
        /// <returns>A <see cref="ILifecycleComponents"/> containing resources that can be used for lifecycle management.</returns>
        Task<ILifecycleComponents> CreateAsync(ILifecycleManagementContext context);
    }
}
