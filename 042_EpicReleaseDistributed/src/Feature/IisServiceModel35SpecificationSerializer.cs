/*
 * Static serializer for the IIS ServiceModel35 check, which takes no configuration.
 */
namespace Epic.Release.Distributed.Feature
{
    public class IisServiceModel35SpecificationSerializer: FeatureSpecificationSerializer<IisServiceModel35FeatureCheckBuilder>
    {
    }
}
