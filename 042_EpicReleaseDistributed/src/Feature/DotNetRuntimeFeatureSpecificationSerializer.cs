/*
 * Binds the runtime check's input type to its builder for specification serialization.
 */
namespace Epic.Release.Distributed.Feature
{
    public class DotNetRuntimeFeatureSpecificationSerializer : FeatureSpecificationSerializer<DotNetRuntimeFeatureCheckInput, DotNetRuntimeFeatureCheckBuilder>
    {
    }
}
