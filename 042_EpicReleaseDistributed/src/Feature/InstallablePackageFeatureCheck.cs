/*
 * Reports a package as installed only when GetStatus returns Installed. Any other status yields
 * not installed, with compatibility left false.
 */
using System;
using Epic.Release.Deployment;

namespace Epic.Release.Distributed.Feature
{
    public class InstallablePackageFeatureCheck : FeatureCheckBase
    {
        private readonly IInstallable _package;

        public InstallablePackageFeatureCheck(IInstallable package)
        {
            _package = package ?? throw new ArgumentNullException(nameof(package));
        }

        public override IFeatureResult CheckFeature()
        {
            using (SubscribeTo(_package))
            {
                var status = _package.GetStatus();
                // Logs the raw status before it is reduced to a yes-or-no result.
                OnDebug($"Package {_package} has status {status}.");
                return new FeatureResult(status == InstallationStatus.Installed);
            }
        }
    }
}
