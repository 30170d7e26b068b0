/*
 * Pairs Windows feature JSON configuration with WindowsFeatureCheckBuilder.
 */
namespace Epic.Release.Distributed.Feature
{
    public class WindowsFeatureSpecificationSerializer : FeatureSpecificationSerializer<IWindowsFeatureConfiguration, WindowsFeatureCheckBuilder>
    {
    }
}
