/*
 * Pairs MSI check JSON configuration with MsiFeatureCheckBuilder through the generic serializer.
 */
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Feature
{
    public class MsiFeatureSpecificationSerializer : FeatureSpecificationSerializer<IMsiFeatureCheckConfiguration, MsiFeatureCheckBuilder>
    {
    }
}
