using System;

namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Represents a factory which creates an EnableServiceActivator component.
    /// </summary>
    public class EnableServiceActivatorFactory : ComponentActivatorFactoryBase<IServiceUpdateActivatorConfiguration>
    {
        /// <summary>
        /// Creates the component's object based on the configuration datum.
        /// </summary>
        /// <param name="configuration">Deserialized configuration to be applied to the created component.</param>
        /// <param name="componentActivatorFactoryCreateContext">The context in which the component activator was created.</param>
        /// <returns>A new instance of <see cref="EnableServiceActivator"/>, based on the provided configuration type.</returns>
        protected internal override IComponentActivator Create(IServiceUpdateActivatorConfiguration configuration,
            IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            
            // Passes the out-of-service flag so that enabling is skipped on machines marked out of
            // service. The base class has already rejected a null context.
            return new EnableServiceActivator(configuration, componentActivatorFactoryCreateContext.IsMachineOutOfService);
        }
    }
}
