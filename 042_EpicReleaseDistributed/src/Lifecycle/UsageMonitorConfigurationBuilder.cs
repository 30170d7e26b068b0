/*
 * Wraps a typed usage monitor configuration for TBuilder, whose constraint ties it to the same
 * configuration type. Build records the builder's simplified assembly-qualified name and the
 * configuration's serialized form.
 */
using Epic.Release.Extensions;

namespace Epic.Release.Distributed.Lifecycle
{
    public class UsageMonitorConfigurationBuilder<TConfiguration, TBuilder> where TBuilder : UsageMonitorBuilderBase<TConfiguration>
    {
        public UsageMonitorConfiguration Build( TConfiguration configuration )
        {
            var result = new UsageMonitorConfiguration();

            result.UsageMonitorBuilderClassName = typeof( TBuilder ).GetSimplifiedAssemblyQualifiedName();
            result.Configuration = configuration;

            return result;
        }
    }
}
