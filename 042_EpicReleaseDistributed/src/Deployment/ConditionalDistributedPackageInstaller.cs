/*
 * Checks a configured condition first and runs a package install only when that check does not ask
 * to skip it. Execute runs a ConditionEvaluator built from the configuration's ConditionData while
 * subscribed to it through SubscribeTo. If the evaluator returns true, the method returns and
 * nothing further happens. Otherwise it turns the package configuration's serialized builder
 * specification into an IInstallable with a JSON deserializer, wraps it in a PackageInstaller and
 * runs that, also under a subscription. The configuration is stored once and is read only inside
 * Execute.
 */
using Epic.Release.Deployment;
using Epic.Release.Distributed.ActionData.Conditions;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Data;
using System;

namespace Epic.Release.Distributed.Deployment
{
    /// <inheritdoc />
    /// <summary>
    /// Executes package install conditionally and installs if possible
    /// </summary>
    public class ConditionalDistributedPackageInstaller : ObservableOperationBase
    {
        private readonly ConditionalDistributedPackageInstallerConfiguration _configuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionalDistributedPackageInstaller"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public ConditionalDistributedPackageInstaller(ConditionalDistributedPackageInstallerConfiguration configuration)
        {
            // Only the configuration object itself is checked for null here; its Conditional and
            // PackageConfiguration members are first read in Execute.
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public override void Execute()
        {
            var conditionalEvaluator = new ConditionEvaluator(_configuration.Conditional);
            using (SubscribeTo(conditionalEvaluator))
            {
                //We only care if we should skip installation
                bool shouldSkipInstallation = conditionalEvaluator.Execute();
                // A true result ends Execute at this point, so the install specification is never
                // deserialized and no installer is created or run.
                if (shouldSkipInstallation)
                {
                    OnVerbose("Package is already installed and installation will be skipped");
                    return;
                }
            }

            // Deserialization happens only after the condition has passed, so an invalid
            // specification surfaces only when installation is actually attempted.
            var packageInstaller = new PackageInstaller(GetInstaller(_configuration.PackageConfiguration.BuilderSpecification));

            using (SubscribeTo(packageInstaller))
            {
                packageInstaller.Execute();
            }
        }

        /// <summary>
        /// Creates a new deserializer on each call, using the distributed context provider, and
        /// returns whatever IInstallable the specification describes.
        /// </summary>
        private IInstallable GetInstaller(SerializedBuilderSpecification specification)
        {
            var specificationDeserializer = new JsonSpecificationDeserializer<IInstallable>(new DistributedPackageInstallerContextProvider());
            return specificationDeserializer.Deserialize(specification);
        }
    }
}
