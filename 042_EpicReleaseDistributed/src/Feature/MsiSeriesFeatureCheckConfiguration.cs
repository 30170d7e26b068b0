/*
 * Stores series definitions as concrete MsiSeriesDefinition items and exposes the same collection
 * through the interface, which read-only collection covariance allows.
 */
using System.Collections.Generic;
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Feature
{
    public class MsiSeriesFeatureCheckConfiguration : IMsiSeriesFeatureCheckConfiguration
    {
        IReadOnlyCollection<IMsiSeriesDefinition> IMsiSeriesFeatureCheckConfiguration.SeriesDefinitions => SeriesDefinitions;

        public IReadOnlyCollection<MsiSeriesDefinition> SeriesDefinitions { get; set; }
    }
}
