/*
 * Pairs performance counter category JSON configuration with its builder through the generic
 * serializer.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    public class PerformanceCounterCategoryFeatureSpecificationSerializer : FeatureSpecificationSerializer<PerformanceCounterCategoryConfiguration, PerformanceCounterCategoryFeatureCheckBuilder>
    {
    }
}
