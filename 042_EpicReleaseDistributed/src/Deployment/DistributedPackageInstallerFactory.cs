/*
 * Creates an unconditional PackageInstaller operation from a package configuration. Unlike the
 * conditional installer, it deserializes the IInstallable as soon as Create is called, so a bad
 * specification fails at creation rather than at execution.
 */
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Data;
using System;

namespace Epic.Release.Distributed.Deployment
{
    public class DistributedPackageInstallerFactory : ObservableOperationFactoryBase<PackageInstallerConfiguration>
    {
        protected override IObservableOperation Create(PackageInstallerConfiguration configuration)
        {
            if (configuration.BuilderSpecification is null)
            {
                // nameof yields only the last member name, so the exception reports
                // "BuilderSpecification".
                throw new ArgumentNullException(nameof(configuration.BuilderSpecification));
            }

            return new PackageInstaller(GetInstaller(configuration.BuilderSpecification));
        }

        /// <summary>
        /// Uses the same JSON deserializer and context provider as
        /// ConditionalDistributedPackageInstaller, with a new instance on each call.
        /// </summary>
        private IInstallable GetInstaller(SerializedBuilderSpecification specification)
        {
            var specificationDeserializer = new JsonSpecificationDeserializer<IInstallable>(new DistributedPackageInstallerContextProvider());
            return specificationDeserializer.Deserialize(specification);
        }
    }
}
