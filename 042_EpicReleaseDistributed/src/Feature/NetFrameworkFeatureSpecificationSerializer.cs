namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Serializer for .NET Framework feature requirement XML files.
    /// </summary>
    public class NetFrameworkFeatureSpecificationSerializer : FeatureSpecificationSerializer<IRegistryFeatureInstallationDefinition, NetFrameworkFeatureCheckBuilder> { }
}
