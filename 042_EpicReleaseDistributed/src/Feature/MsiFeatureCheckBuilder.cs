/*
 * Turns an MSI configuration into an installed-package check. It uses a plain MsiPackage for
 * third-party products and an EpicMsiPackage otherwise.
 */
using System;
using System.Linq;
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Feature
{
    public class MsiFeatureCheckBuilder : FeatureCheckBuilderBase<IMsiFeatureCheckConfiguration>
    {
        public override IFeatureCheck Build(IMsiFeatureCheckConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // The conditional gives one variable for either package type, so the assignments below
            // apply to both. RequiredFeatures must be non-null, because ToList is called on it.
            var package = configuration.IsThirdParty
                ? new MsiPackage()
                : new EpicMsiPackage();

            package.ProductCode = configuration.ProductCode;
            package.PackageCode = configuration.PackageCode;
            package.RequiredFeatures = configuration.RequiredFeatures.ToList();

            return new InstallablePackageFeatureCheck(package);
        }
    }
}
