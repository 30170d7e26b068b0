using System.ServiceProcess;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Defines a set of activity requirements for a Windows service.
    /// </summary>
    /// <seealso cref="IServiceActivityRequirements" />
    public class ServiceActivityRequirements : IServiceActivityRequirements
    {
        /// <summary>
        /// Gets or sets the status requirement.
        /// </summary>
        /// <value>The status requirement.</value>
        public ServiceControllerStatus Status { get; set; } = ServiceControllerStatus.Running;

        /// <summary>
        /// Gets or sets the start type requirement.
        /// </summary>
        /// <value>The start type requirement.</value>
        public ServiceStartMode StartType { get; set; } = ServiceStartMode.Automatic;
    }
}
