using System;

namespace Epic.Release.Activation
{
    /// <summary>
    /// Represents a base class that can be used to implement an <see cref="IComponentActivatorFactory"/>.
    /// </summary>
    /// <remarks>By using this base class, the derived class' configuration objects can be casted to a specified type, and thus don't need to be cast. 
    /// <para>The goal of the generics is to create a type-safe factory, and the only way to get back a type-safe value is by providing the type argument. An implicit value cannot be extracted.</para></remarks>
    /// <typeparam name="T">The type of configuration object the factory expects.</typeparam>
    public abstract class ComponentActivatorFactoryBase<T> : IComponentActivatorFactory
    {
        /// <summary>
        /// Creates an activator using the type-safe configuration.
        /// </summary>
        /// <param name="configuration">A type-safe configuration given to the activator.</param>
        /// <param name="componentActivatorFactoryCreateContext">The context in which the component activator was created.</param>
        /// <returns>An <see cref="IComponentActivator"/> created based on the type-safe configuration.</returns>
        protected internal abstract IComponentActivator Create(T configuration,
            IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext);
        
        /// <summary>Creates the component's object based on the configuration <see cref="object"/>.</summary>
        /// <param name="configuration">Configuration to be applied to the created component.</param>
        /// <param name="componentActivatorFactoryCreateContext">The context in which the component activator was created.</param>
        /// <returns>A new instance of <see cref="IComponentActivator"/>, based on the provided configuration.</returns>
        IComponentActivator IComponentActivatorFactory.Create(object configuration, IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
        {
            // The context is checked before the configuration, so a missing context is reported
            // first even when the configuration is also null.
            if (componentActivatorFactoryCreateContext == null)
            {
                throw new ArgumentNullException(nameof(componentActivatorFactoryCreateContext));
            }
            
            return Create(CastConfiguration(configuration), componentActivatorFactoryCreateContext);
        }

        /// <summary>
        /// Converts the untyped configuration to T. Null is rejected before the cast because
        /// casting null to a reference type would succeed and hide the missing value.
        /// </summary>
        private static T CastConfiguration(object configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            try
            {
                // A configuration of the wrong type fails here with InvalidCastException. It is
                // rethrown below as an ArgumentException that names the parameter and keeps the
                // original as its inner exception.
                return (T)configuration;
            }
            catch (Exception e)
            {
                throw new ArgumentException(
                    $"The configuration object provided to the activator factory could not be cast to the appropriate type. The following error occurred: {e.Message}", nameof(configuration), e);
            }
        }
    }
}
