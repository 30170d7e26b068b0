/*
 * Builds a WindowsFeaturesPackage from the configuration's feature identifiers, using the
 * package's default helper and registry module.
 */
using Epic.Release.Deployment;
using Epic.Release.Distributed.Feature;

namespace Epic.Release.Distributed.Deployment
{
    public class WindowsFeaturesPackageBuilder : InstallablePackageBuilderBase<IWindowsFeatureConfiguration>
    {
        public override IInstallable Build(IWindowsFeatureConfiguration configuration)
        {
            return new WindowsFeaturesPackage(configuration.FeatureIdentifiers);
        }
    }
}
