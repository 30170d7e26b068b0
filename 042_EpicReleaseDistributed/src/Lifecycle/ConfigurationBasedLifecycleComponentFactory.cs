/*
 * Turns the lifecycle configuration into the manager and usage monitor that a lifecycle run uses.
 * CreateAsync reads the configuration once and returns a disabled component set straight away when
 * it is turned off. Otherwise it hashes the configuration into a version string and builds a
 * manager and a monitor from the builder class names the configuration lists. Builders are created
 * by reflection from those names, so each name must resolve through Type.GetType; manager builders
 * are created with no arguments, while monitor builders receive the context as their constructor
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// An <see cref="ILifecycleComponentFactory"/> which configures lifecycle management components based on an
    /// <see cref="ILifecycleConfigurationProvider"/> and an <see cref="IConfigurationHashProvider"/>.
    /// </summary>
    public class ConfigurationBasedLifecycleComponentFactory : ILifecycleComponentFactory
    {
        private readonly ILifecycleConfigurationProvider _configurationProvider;
        private readonly IConfigurationHashProvider _configurationHashProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationBasedLifecycleComponentFactory"/> class.
        /// </summary>
        /// <param name="configurationProvider">The configuration provider.</param>
        /// <param name="configurationHashProvider">The configuration hash provider.</param>
        /// <exception cref="ArgumentNullException">If any argument is <c>null</c>.</exception>
        public ConfigurationBasedLifecycleComponentFactory(ILifecycleConfigurationProvider configurationProvider, IConfigurationHashProvider configurationHashProvider)
        {
            _configurationProvider = configurationProvider ?? throw new ArgumentNullException(nameof(configurationProvider));
            _configurationHashProvider = configurationHashProvider ?? throw new ArgumentNullException(nameof(configurationHashProvider));
        }

        /// <inheritdoc />
        public async Task<ILifecycleComponents> CreateAsync(ILifecycleManagementContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            var configuration = await _configurationProvider.GetConfigurationAsync();
            // When the configuration is disabled, neither the hash nor any builder is touched, so
            // a bad class name in a disabled configuration causes no error.
            if (!configuration.IsEnabled)
            {
                return new DisabledLifecycleComponents();
            }

            var configurationVersion = _configurationHashProvider.GetHash(configuration);
            var manager = BuildManager(configuration.LifecycleManagerConfigurations);
            var monitor = BuildMonitor(configuration.UsageMonitorConfigurations, context);

            return new LifecycleComponents(configuration.MaintenanceMode, configurationVersion, manager, monitor, configuration.UseExplicitOutOfServiceMaintenanceBehavior, configuration.IsStatusReportRequested);
        }

        private ILifecycleManager BuildManager(IReadOnlyCollection<LifecycleManagerConfiguration> managerConfigs)
        {
            // One configuration yields that manager directly; any other count, including zero,
            // yields a composite. With zero entries the composite has no inner managers, so
            // EnterService, ExitService and StopService all return false.
            if (managerConfigs.Count == 1)
            {
                return BuildSingleManager(managerConfigs.First());
            }

            var managers = new List<ILifecycleManager>();
            foreach (var managerConfig in managerConfigs)
            {
                managers.Add(BuildSingleManager(managerConfig));
            }

            return new CompositeLifecycleManager(managers);
        }

        private ILifecycleManager BuildSingleManager(LifecycleManagerConfiguration lifecycleManagerConfiguration)
        {
            // An unresolvable name makes Type.GetType return null, which makes
            // Activator.CreateInstance throw; a type that does not implement
            // ILifecycleManagerBuilder fails the cast instead.
            var managerBuilder = (ILifecycleManagerBuilder)Activator.CreateInstance(
                Type.GetType(lifecycleManagerConfiguration.LifecycleManagerBuilderClassName));

            return managerBuilder.Build(lifecycleManagerConfiguration.Configuration);
        }

        private IUsageMonitor BuildMonitor(IReadOnlyCollection<UsageMonitorConfiguration> monitorConfigs, ILifecycleManagementContext context)
        {
            // Mirrors BuildManager: an empty list produces a CompositeUsageMonitor with no inner
            // monitors, which reports not in use.
            if (monitorConfigs.Count == 1)
            {
                return BuildSingleMonitor(monitorConfigs.First(), context);
            }

            var monitors = new List<IUsageMonitor>();
            foreach (var monitorConfig in monitorConfigs)
            {
                monitors.Add(BuildSingleMonitor(monitorConfig, context));
            }

            return new CompositeUsageMonitor(monitors);
        }

        private IUsageMonitor BuildSingleMonitor(
            UsageMonitorConfiguration usageMonitorConfiguration,
            ILifecycleManagementContext context)
        {
            // The context is passed to Activator.CreateInstance as a constructor argument, so each
            // monitor builder type needs a public constructor that accepts it.
            var monitorBuilder = (IUsageMonitorBuilder)Activator.CreateInstance(
                Type.GetType(usageMonitorConfiguration.UsageMonitorBuilderClassName), context);

            return monitorBuilder.Build(usageMonitorConfiguration.Configuration);
        }
    }
}
