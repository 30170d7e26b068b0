/*
 * Binds the IIS proxy builder, which takes no input, for specification serialization.
 */
namespace Epic.Release.Distributed.Feature
{
    public class IisProxySettingSpecificationSerializer : FeatureSpecificationSerializer<IisProxySettingFeatureCheckBuilder>
    {
    }
}
