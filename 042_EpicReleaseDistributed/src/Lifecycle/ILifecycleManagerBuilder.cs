namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// This contract builds a <see cref="ILifecycleManager"/>.
    /// </summary>
    public interface ILifecycleManagerBuilder
    {
        /// <summary>
        /// This method builds a <see cref="ILifecycleManager"/>.
        /// </summary>
        /// <param name="configuration">This object is a descendent of <see cref="ILifecycleSubsystemConfiguration"/>.</param>
        ILifecycleManager Build(object configuration);
    }
}
