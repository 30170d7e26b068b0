/*
 * Builds an installed-package check for a client pack: the configured patch code becomes the
 * pack's package code, and the base package code identifies the underlying MSI package. The pack
 * and its base package share one product code.
 */
using System;
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Feature
{
    public class ClientPackFeatureCheckBuilder : FeatureCheckBuilderBase<IClientPackFeatureCheckConfiguration>
    {
        public override IFeatureCheck Build(IClientPackFeatureCheckConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            var package = new ClientPackPackage
            {
                ProductCode = configuration.ProductCode,
                PackageCode = configuration.PatchCode,
                BasePackage = new EpicMsiPackage
                {
                    ProductCode = configuration.ProductCode,
                    PackageCode = configuration.BasePackageCode
                }
            };

            // The result reports installed only when the pack's status is Installed.
            return new InstallablePackageFeatureCheck(package);
        }
    }
}
