namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Represents the configuration for an <see cref="ServiceUpdateActivatorBase"/> component.
    /// </summary>
    public class ServiceUpdateActivatorConfiguration : Epic.Release.Service.ServiceUpdateConfiguration, IServiceUpdateActivatorConfiguration 
    {
        /// <summary>
        /// Instantiates an instance of <see cref="ServiceUpdateActivatorConfiguration" />
        /// with the specified <paramref name="serviceName" />.
        /// </summary>
        /// <param name="serviceName">
        /// The name of the service to update.
        /// </param>
        public ServiceUpdateActivatorConfiguration(string serviceName) 
            : base(serviceName)
        {
        }
    }
}
