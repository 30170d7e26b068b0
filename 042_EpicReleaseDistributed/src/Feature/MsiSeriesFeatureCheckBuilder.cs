/*
 * Wraps each series definition in an MsiSeriesInstallation, keeping the configured order, and
 * passes the list to MsiSeriesFeatureCheck.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Feature
{
    public class MsiSeriesFeatureCheckBuilder : FeatureCheckBuilderBase<IMsiSeriesFeatureCheckConfiguration>
    {
        public override IFeatureCheck Build(IMsiSeriesFeatureCheckConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // A null collection is rejected here. An empty one passes this test, but then makes
            // the MsiSeriesFeatureCheck constructor throw ArgumentOutOfRangeException.
            if (configuration.SeriesDefinitions == null)
            {
                throw new ArgumentException("The series definition collection may not be null.", nameof(configuration));
            }

            var seriesInstallations = new List<MsiSeriesInstallation>();
            foreach (var definition in configuration.SeriesDefinitions)
            {
                seriesInstallations.Add(new MsiSeriesInstallation(definition));
            }

            // Order matters because the check returns at the first matching series.
            return new MsiSeriesFeatureCheck(seriesInstallations);
        }
    }
}
