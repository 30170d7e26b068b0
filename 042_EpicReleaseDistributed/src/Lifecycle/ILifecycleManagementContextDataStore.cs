using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// A data store to persist and load <see cref="ILifecycleManagementContext"/>s.
    /// </summary>
    public interface ILifecycleManagementContextDataStore : IAutomationObservable
    {
        /// <summary>
        /// Loads the lifecycle management context.
        /// </summary>
        ILifecycleManagementContext Load();

        /// <summary>
        /// Persists the lifecycle management context.
        /// </summary>
        /// <param name="context">The context.</param>
        void Save(ILifecycleManagementContext context);
    }
}
