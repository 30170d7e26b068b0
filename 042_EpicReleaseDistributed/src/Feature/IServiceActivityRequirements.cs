namespace Epic.Release.Distributed.Feature
{
    using System.ServiceProcess;

    /// <summary>
    /// Interface representing an windows service requirements 
    /// </summary>
    public interface IServiceActivityRequirements
    {
        /// <summary>
        /// Gets the controller status.
        /// </summary>
        ServiceControllerStatus Status { get; }

        /// <summary>
        /// Gets the controller start mode.
        /// </summary>
        ServiceStartMode StartType { get; }
    }
}
