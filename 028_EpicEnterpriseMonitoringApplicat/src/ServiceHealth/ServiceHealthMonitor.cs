/*
 * Runs one health check pass. It loads the configured service settings, asks the health provider
 * to evaluate them at the given frequency, and files the resulting metrics. Each stage is skipped
 * when the one before it returns an empty list, so an empty settings list means no health query
 * and no filing. Its three collaborators come from a parameters object and are fixed at
 * construction.
 */
using System;
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class ServiceHealthMonitor : IServiceHealthMonitor
    {
        readonly IServiceSettingsProvider _serviceSettingsProvider;
        readonly IServiceHealthProvider _serviceHealthProvider;
        readonly IServiceHealthFiler _serviceHealthFiler;

        public ServiceHealthMonitor() : this(new ServiceHealthMonitorParameters())
        {
        }

        /// <summary>
        /// Rejects a null parameters object or any null collaborator up front, so
        /// CheckServiceHealth never needs null checks on its fields.
        /// </summary>
        internal ServiceHealthMonitor(IServiceHealthMonitorParameters monitorParameters)
        {
            if (monitorParameters == null)
            {
                throw new ArgumentNullException(nameof(monitorParameters));
            }
            _serviceSettingsProvider = monitorParameters.ServiceSettingsProvider
                ?? throw new ArgumentNullException(nameof(monitorParameters.ServiceSettingsProvider));
            _serviceHealthProvider = monitorParameters.ServiceHealthProvider
                ?? throw new ArgumentNullException(nameof(monitorParameters.ServiceHealthProvider));
            _serviceHealthFiler = monitorParameters.ServiceHealthFiler
                ?? throw new ArgumentNullException(nameof(monitorParameters.ServiceHealthFiler));
        }

        /// <summary>
        /// The settings are loaded fresh on every call, so each pass sees current configuration.
        /// </summary>
        public void CheckServiceHealth(int frequencyMS)
        {
            IReadOnlyList<IServiceSettings> serviceSettings = _serviceSettingsProvider.GetSettings();
            if (serviceSettings.Count > 0)
            {
                IReadOnlyList<IEnvironmentHealthResult> healthResults = _serviceHealthProvider.GetServiceHealth(serviceSettings, frequencyMS, false);
                if (healthResults.Count > 0)
                {
                    _serviceHealthFiler.FileServiceMetrics(healthResults);
                }
            }
        }
    }
}
