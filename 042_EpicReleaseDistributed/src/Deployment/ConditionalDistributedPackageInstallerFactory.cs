/*
 * Creates the conditional installer operation after checking that its package configuration
 * carries a builder specification.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Deployment
{
    public class ConditionalDistributedPackageInstallerFactory : ObservableOperationFactoryBase<ConditionalDistributedPackageInstallerConfiguration>
    {
        protected override IObservableOperation Create(ConditionalDistributedPackageInstallerConfiguration configuration)
        {
            // A missing specification is rejected here at creation time, before Execute runs. The
            // exception's parameter name is "BuilderSpecification".
            if (configuration.PackageConfiguration.BuilderSpecification is null)
            {
                throw new ArgumentNullException(nameof(configuration.PackageConfiguration.BuilderSpecification));
            }

            return new ConditionalDistributedPackageInstaller(configuration);
        }
    }
}
