namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Serializer for feature requirement XML files.
    /// </summary>
    public class RegistryFeatureSpecificationSerializer : FeatureSpecificationSerializer<IRegistryFeatureInstallationDefinition, RegistryFeatureCheckBuilder> { }
}
