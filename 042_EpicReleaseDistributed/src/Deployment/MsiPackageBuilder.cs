/*
 * Builds an MSI installable by wrapping the given configuration directly in an MsiFeaturePackage.
 */
using Epic.Release.Deployment;

namespace Epic.Release.Distributed.Deployment
{
    public class MsiPackageBuilder : InstallablePackageBuilderBase<IMsiPackageConfiguration>
    {
        public override IInstallable Build(IMsiPackageConfiguration configuration)
        {
            return new MsiFeaturePackage(configuration);
        }
    }
}
