using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Base class that lifecycle managers may derive from to take advantage of common boilerplate code.
    /// </summary>
    public abstract class LifecycleManagerBase : AutomationObservableBase, ILifecycleManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LifecycleManagerBase"/> class.
        /// </summary>
        protected LifecycleManagerBase() { }

        /// <inheritdoc />
        public abstract bool EnterService();

        /// <inheritdoc />
        public abstract bool ExitService();

        /// <inheritdoc />
        public virtual bool StopService()
        {
            // By default, stopping is the same as exiting service. Override this when a stop needs
            // more than an exit.
            return ExitService();
        }
    }
}
