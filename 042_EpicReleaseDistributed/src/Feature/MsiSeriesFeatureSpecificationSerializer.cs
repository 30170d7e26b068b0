/*
 * Pairs MSI series JSON configuration with MsiSeriesFeatureCheckBuilder.
 */
namespace Epic.Release.Distributed.Feature
{
    public class MsiSeriesFeatureSpecificationSerializer : FeatureSpecificationSerializer<IMsiSeriesFeatureCheckConfiguration, MsiSeriesFeatureCheckBuilder>
    {
    }
}
