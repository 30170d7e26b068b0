using System;

namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Represents a factory which creates a DisableServiceActivator component.
    /// </summary>
    public class DisableServiceActivatorFactory : ComponentActivatorFactoryBase<IServiceUpdateActivatorConfiguration>
    {
        /// <summary>
        /// Creates the component's object based on the configuration object.
        /// </summary>
        /// <param name="configuration">Configuration to be applied to the created component.</param>
        /// <param name="componentActivatorFactoryCreateContext">The context in which the component activator was created.</param>
        /// <returns>A new instance of <see cref="DisableServiceActivator"/>, based on the provided configuration.</returns>
        protected internal override IComponentActivator Create(IServiceUpdateActivatorConfiguration configuration,
            IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            
            // No out-of-service flag is passed, so disabling runs whatever the machine's state.
            return new DisableServiceActivator(configuration);
        }
    }
}
