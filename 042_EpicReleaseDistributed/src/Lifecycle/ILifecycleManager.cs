using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// This is a service manager setup to run a resource lifecycle - 
    /// acquiring resources, releasing resources, and stopping resources.
    /// </summary>
    public interface ILifecycleManager : IAutomationObservable
    {
        /// <summary>
        /// This method acquires resources that are required for service.
        /// </summary>
        /// <returns>True if successful, false otherwise.</returns>
        bool EnterService();

        /// <summary>
        /// This method releases resources that were acquired when entering service.
        /// </summary>
        /// <returns>True if successful, false otherwise.</returns>
        bool ExitService();

        /// <summary>
        /// This method stops resources from serving.
        /// </summary>
        /// <returns>True if successful, false otherwise.</returns>
        bool StopService();
    }
}
