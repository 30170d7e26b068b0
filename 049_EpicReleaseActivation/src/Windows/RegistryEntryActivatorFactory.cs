using System;

namespace Epic.Release.Activation.Windows
{
    /// <summary>
    /// Represents a factory which creates a <see cref="RegistryEntryActivator"/> component.
    /// </summary>
    public class RegistryEntryActivatorFactory : ComponentActivatorFactoryBase<IRegistryEntryActivatorConfiguration>
    {
        /// <summary>
        /// Creates the component's object based on the configuration datum.
        /// </summary>
        /// <param name="configuration">Deserialized configuration to be applied to the created component.</param>
        /// <param name="componentActivatorFactoryCreateContext">The context in which the component activator was created.</param>
        /// <returns>A new instance of <see cref="RegistryEntryActivator"/>, based on the provided configuration type.</returns>
        protected internal override IComponentActivator Create(IRegistryEntryActivatorConfiguration configuration,
            IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
        {
            // The base class already rejects null. This check guards direct calls to this
            // protected internal overload.
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            
            // The creation context is not used, so registry activation does not depend on the
            // machine's state.
            return new RegistryEntryActivator(configuration);
        }
    }
}
