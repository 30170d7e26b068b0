/*
 * Creates one PrintServiceLifecycleManager for each configured service name and groups them in a
 * CompositeLifecycleManager, so all of them are driven as a single lifecycle manager.
 */
using DorroRio.Printing.Deployment;
using Epic.Release.Distributed.Lifecycle;
using Epic.Release.Service;
using System;
using System.Collections.Generic;

namespace DorroRio.Printing.Distributed
{
    /// <summary>
    /// <see cref="ILifecycleManagerBuilder{TConfiguration}" /> for sending export commands to the Print Service.
    /// </summary>
    public class PrintServiceLifecycleManagerBuilder : LifecycleManagerBuilderBase<IServiceManagementConfiguration>
    {
        /// <inheritdoc />
        public override ILifecycleManager Build(IServiceManagementConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // One controller factory is shared by the mode setter and the status getter of every
            // service.
            var factory = new ExtendedServiceControllerFactory();

            var lifecycleManagers = new List<PrintServiceLifecycleManager>();
            // An empty ServiceNames list gives an empty composite. A duplicate name gives two
            // managers for the same service.
            foreach (string serviceName in configuration.ServiceNames)
            {
                // The mode setter, status getter and operator factory built here all target the
                // same serviceName.
                lifecycleManagers.Add(new PrintServiceLifecycleManager(
                    new EpsServiceModeSetter(serviceName, factory),
                    new EpsServiceStatusGetter(serviceName, factory),
                    new ServiceOperatorFactory(new ServiceUpdateConfiguration(serviceName), false)));
            }

            return new CompositeLifecycleManager(lifecycleManagers);
        }
    }
}
