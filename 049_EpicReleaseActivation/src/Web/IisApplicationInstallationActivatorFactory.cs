using System;

namespace Epic.Release.Activation.Web
{
    /// <summary>
    /// Provides a factory which can create an <see cref="IisApplicationInstallationActivator"/> instance.
    /// </summary>
    public class IisApplicationInstallationActivatorFactory :
        ComponentActivatorFactoryBase<IIisApplicationInstallationActivatorConfiguration>
    {
        /// <summary>
        /// Creates the component's object based on the configuration datum.
        /// </summary>
        /// <param name="configuration">Deserialized configuration to be applied to the created component.</param>
        /// <param name="componentActivatorFactoryCreateContext">The context in which the component activator was created.</param>
        /// <returns>A new instance of <see cref="IisApplicationInstallationActivator"/>, based on the provided configuration type.</returns>
        protected internal override IComponentActivator Create(IIisApplicationInstallationActivatorConfiguration configuration,
            IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
        {
            // The base class already rejects null. This check guards direct calls to this
            // protected internal overload.
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            
            // The creation context is not used. Installing an IIS application does not depend on
            // the machine's out-of-service state.
            return new IisApplicationInstallationActivator(configuration);
        }
    }
}
