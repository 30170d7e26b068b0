/*
 * Builds a category check that reads system counters through
 * SystemPerformanceCounterCategoryManagementFactory. A null configuration is rejected by the
 * check's constructor.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    public class PerformanceCounterCategoryFeatureCheckBuilder : FeatureCheckBuilderBase<PerformanceCounterCategoryConfiguration>
    {
        public override IFeatureCheck Build(PerformanceCounterCategoryConfiguration configuration)
        {
            return new PerformanceCounterCategoryFeatureCheck(configuration, new SystemPerformanceCounterCategoryManagementFactory());
        }
    }
}
