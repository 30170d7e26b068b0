using System;

namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Represents a factory which creates a RestartServiceActivator component.
    /// </summary>
    public class RestartServiceActivatorFactory : ComponentActivatorFactoryBase<IServiceUpdateActivatorConfiguration>
    {
        /// <summary>
        /// Creates the component's object based on the configuration object.
        /// </summary>
        /// <param name="configuration">Configuration to be applied to the created component.</param>
        /// <param name="componentActivatorFactoryCreateContext">The context in which the component activator was created.</param>
        /// <returns>A new instance of <see cref="RestartServiceActivator"/>, based on the provided configuration.</returns>
        protected internal override IComponentActivator Create(IServiceUpdateActivatorConfiguration configuration,
            IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            
            // Passes the out-of-service flag so that the restart is skipped on machines marked out
            // of service.
            return new RestartServiceActivator(configuration, componentActivatorFactoryCreateContext.IsMachineOutOfService);
        }
    }
}
