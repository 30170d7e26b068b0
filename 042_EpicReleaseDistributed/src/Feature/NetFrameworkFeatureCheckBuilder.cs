using Epic.Release.Versioning;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Builder for building feature checks for .NET Framework installations.
    /// </summary>
    public class NetFrameworkFeatureCheckBuilder : RegistryFeatureCheckBuilder
    {
        /// <summary>
        /// Gets an <see cref="IVersionDisplayNameProvider{T}"/> instance appropriate for .NET Framework release numbers.
        /// </summary>
        protected override IVersionDisplayNameProvider<long> GetIntegerDisplayNameProvider()
        {
            // Only integer version checks get these names. Dotted version entries keep the base
            // builder's empty display name provider.
            return new NetFrameworkDisplayNameProvider();
        }
    }
}
