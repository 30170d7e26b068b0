/*
 * Walks a non-empty list of MSI series in order and stops at the first series that reports an
 * installed or compatible product.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Feature
{
    public class MsiSeriesFeatureCheck : FeatureCheckBase
    {
        private readonly IReadOnlyCollection<MsiSeriesInstallation> _seriesInstallations;

        public MsiSeriesFeatureCheck(IReadOnlyCollection<MsiSeriesInstallation> seriesInstallations)
        {
            if (seriesInstallations == null)
            {
                throw new ArgumentNullException(nameof(seriesInstallations));
            }

            if (seriesInstallations.Count == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(seriesInstallations),
                    "The series installation collection may not be empty.");
            }

            _seriesInstallations = seriesInstallations;
        }

        public override IFeatureResult CheckFeature()
        {
            foreach (var seriesInstallation in _seriesInstallations)
            {
                using (SubscribeTo(seriesInstallation))
                {
                    // The first match wins. An Installed series returns installed at once, a
                    // Compatible series returns not installed but compatible, and any other status
                    // moves on to the next series. Example: statuses other, Compatible, Installed
                    // give a compatible result, and the third series is never checked.
                    switch (seriesInstallation.IsCompatibleProductInstalled())
                    {
                        case InstallStatus.Installed:
                            return new FeatureResult(true);
                        case InstallStatus.Compatible:
                            return new FeatureResult(false) {IsCompatible = true};
                        default:
                            continue;
                    }
                }
            }

            // Reached only when no series matched.
            return new FeatureResult(false);
        }
    }
}
