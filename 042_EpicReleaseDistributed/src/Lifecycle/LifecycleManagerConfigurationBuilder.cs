/*
 * Packages a typed configuration for TBuilder by recording the builder type's simplified
 * assembly-qualified name and assigning Configuration. That internal setter serializes the value
 * and records its runtime type.
 */
using Epic.Release.Extensions;

namespace Epic.Release.Distributed.Lifecycle
{
    public class LifecycleManagerConfigurationBuilder<TConfiguration, TBuilder> where TBuilder : LifecycleManagerBuilderBase<TConfiguration>
    {
        public LifecycleManagerConfiguration Build( TConfiguration configuration )
        {
            var result = new LifecycleManagerConfiguration();

            result.LifecycleManagerBuilderClassName = typeof( TBuilder ).GetSimplifiedAssemblyQualifiedName();
            result.Configuration = configuration;

            return result;
        }
    }
}
