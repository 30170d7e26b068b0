/*
 * Pairs client pack JSON configuration with ClientPackFeatureCheckBuilder through the generic
 * serializer.
 */
namespace Epic.Release.Distributed.Feature
{
    public class ClientPackFeatureSpecificationSerializer : FeatureSpecificationSerializer<IClientPackFeatureCheckConfiguration, ClientPackFeatureCheckBuilder>
    {
        
    }
}
