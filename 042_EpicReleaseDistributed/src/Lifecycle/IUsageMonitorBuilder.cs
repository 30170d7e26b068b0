namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// This contract builds a <see cref="IUsageMonitor"/>.
    /// </summary>
    public interface IUsageMonitorBuilder
    {
        /// <summary>
        /// This method builds a <see cref="IUsageMonitor"/>.
        /// </summary>
        /// <param name="configuration">This object is a descendent of <see cref="ILifecycleSubsystemConfiguration"/>.</param>
        IUsageMonitor Build(object configuration);
    }
}
