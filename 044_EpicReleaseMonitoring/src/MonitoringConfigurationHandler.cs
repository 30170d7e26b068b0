/*
 * Keeps the monitoring configuration files and the initialization of the Windows data providers in
 * step. Update rewrites the performance counter, service status, PerfCheck and Citrix startup
 * configuration and raises a per-provider updated flag. Each Initialize method, called by the
 * matching monitoring data provider, re-initializes its provider only while that flag is set, then
 * clears it. The flags and the PerfCheck and Citrix enabled results are static and guarded by one
 * static lock, so every instance in the process shares them, and Update never interleaves with an
 * Initialize call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Monitoring.Validation;
using Epic.Release.Windows;

using _EventLogger = Epic.EnterpriseMonitoring.ILogger;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// A class for handling monitoring configuration.
    /// </summary>
    public class MonitoringConfigurationHandler : AutomationObservableBase
    {
        /// <summary>
        /// Not readonly because PerfCheck and Citrix initialization pass it by ref, so those calls
        /// may replace the path that later calls use.
        /// </summary>
        private string _baseApplicationPath;
        private readonly string _programDataPath;

        /// <summary>
        /// Starts true, so the first initialization after process start runs even if Update is
        /// never called; Update sets it and the matching Initialize method clears it.
        /// </summary>
        private static bool s_performanceConfigurationUpdatedAfterRead = true;
        private static bool s_serviceConfigurationUpdatedAfterRead = true;
        private static bool s_perfCheckConfigurationUpdatedAfterRead = true;
        /// <summary>
        /// Holds the last PerfCheck outcome, which is returned as is while no new configuration has
        /// arrived; it stays false until an initialization reports an interval above zero.
        /// </summary>
        private static bool s_perfCheckEnabled = false;
        private static bool s_citrixStartupConfigurationUpdatedAfterRead = true;
        private static bool s_citrixStartupEnabled = false;

        /// <summary>
        /// Static, so it serializes configuration writes and provider initialization across all
        /// handler instances, matching the static flags it protects.
        /// </summary>
        private static readonly object s_configurationAccessLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoringConfigurationHandler"/> class.
        /// </summary>
        /// <param name="baseApplicationPath">The base application path.</param>
        /// <param name="programDataPath">The EHM program data path.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the <paramref name="baseApplicationPath"/> or <paramref name="programDataPath"/> is null.
        /// </exception>
        public MonitoringConfigurationHandler(string baseApplicationPath, string programDataPath)
        {
            _baseApplicationPath = baseApplicationPath ?? throw new ArgumentNullException(nameof(baseApplicationPath));
            _programDataPath = programDataPath ?? throw new ArgumentNullException(nameof(programDataPath));
        }

        /// <summary>
        /// Updates the monitoring configuration.
        /// </summary>
        /// <param name="performanceMetricGroups">The performance metric groups.</param>
        /// <param name="serviceGroups">The service groups.</param>
        /// <param name="perfCheckMetricGroups">The perfcheck metric groups.</param>
        /// <param name="citrixStartupGroups">The Citrix startup groups.</param>
        public void Update(IEnumerable<string> performanceMetricGroups, IEnumerable<string> serviceGroups, IEnumerable<string> perfCheckMetricGroups, IEnumerable<string> citrixStartupGroups)
        {
            var updatePerformanceMetricGroups = performanceMetricGroups;
            // Count() enumerates each sequence, so a null groups argument throws
            // ArgumentNullException from LINQ. With two or more performance groups, the code falls
            // back to the group named Default rather than failing.
            if (updatePerformanceMetricGroups.Count() > 1)
            {
                OnWarning("Performance metric groups does not support more than 1 metric group. Default metric group will be used.");
                updatePerformanceMetricGroups = new[] { "Default" };
            }

            var updatePerfCheckMetricGroups = perfCheckMetricGroups;
            if (updatePerfCheckMetricGroups.Count() > 1)
            {
                OnWarning("PerfCheck metric groups does not support more than 1 metric group. PerfCheck will default to disabled.");
                // Replacing two or more groups with one empty name keeps SingleOrDefault below
                // from throwing; for example {"A","B"} becomes {""}.
                updatePerfCheckMetricGroups = new[] { string.Empty };
            }

            var updateCitrixStartupGroups = citrixStartupGroups;
            if (updateCitrixStartupGroups.Count() > 1)
            {
                OnWarning("Citrix startup metric groups does not support more than 1 metric group. Citrix startup will be disabled.");
                updateCitrixStartupGroups = new[] { string.Empty };
            }

            lock (s_configurationAccessLock)
            {
                var configurationUpdater = new ConfigurationUpdater(_baseApplicationPath, logEvent: false);
                // SingleOrDefault yields null for an empty list and the sole name for one entry,
                // and the adjustments above ensure it never sees more than one. Service groups are
                // passed whole because no limit is applied to them.
                configurationUpdater.UpdatePerformanceCounterConfig(updatePerformanceMetricGroups.SingleOrDefault(), ignoreRestartAndCollectionTimeJitter: true);
                configurationUpdater.UpdateServiceStatusConfig(serviceGroups);
                configurationUpdater.UpdatePerfCheckConfig(updatePerfCheckMetricGroups.SingleOrDefault());
                configurationUpdater.UpdateCitrixStartupConfig(updateCitrixStartupGroups.SingleOrDefault());

                OnVerbose("Monitoring configuration updated successfully");

                // The flags are raised only after every updater call returns; if any of those
                // calls throws, all four flags keep their old values.
                s_performanceConfigurationUpdatedAfterRead = true;
                s_serviceConfigurationUpdatedAfterRead = true;
                s_perfCheckConfigurationUpdatedAfterRead = true;
                s_citrixStartupConfigurationUpdatedAfterRead = true;
            }
        }

        internal bool InitializePerformanceDataProvider(DataFilerConnectionManager dataFilerConnectionManager, _EventLogger logger)
        {
            lock (s_configurationAccessLock)
            {
                // With no Update since the last read, this returns false; the performance
                // monitoring provider treats false as already initialized and only restarts
                // collection.
                if (!s_performanceConfigurationUpdatedAfterRead)
                {
                    return false;
                }

                var performanceDataProviderInput = new PerformanceDataProviderInput
                {
                    ApplicationPath = _baseApplicationPath,
                    DataFilerConnections = dataFilerConnectionManager,
                    DefaultInterval = MonitoringConstants.DefaultCollectionIntervalMinutes,
                    EventLogger = logger,
                    ComputeDeltaRecentDataPath = FileSystemOperations.CombinePath(_programDataPath, "Data", "ComputeDeltaRecentData.xml")
                };
                // The -1 is overwritten by the out parameter. A result of zero or less is logged
                // as a failure, but the method still returns true and clears the flag, so a bad
                // configuration is not retried until the next Update.
                var result = -1;
                var warnings = new List<string>();
                PerformanceCounterDataProvider.Initialize(performanceDataProviderInput, out result, warnings);
                LogWarnings(warnings);

                if (result <= 0)
                {
                    OnWarning("Failed to initialize performance counter data provider. Verify performance metric configuration is accurate and agent has access to it.");
                }
                else
                {
                    OnVerbose("Performance counter data provider initialized successfully");
                }

                s_performanceConfigurationUpdatedAfterRead = false;
                return true;
            }
        }

        internal bool InitializeServiceStatusDataProvider(DataFilerConnectionManager dataFilerConnectionManager)
        {
            lock (s_configurationAccessLock)
            {
                // Same contract as the performance provider: false means nothing changed, and the
                // service status monitoring provider then restarts collection with the existing
                // setup.
                if (!s_serviceConfigurationUpdatedAfterRead)
                {
                    return false;
                }

                var serviceStatusDataProviderInput = new ServiceStatusDataProviderInput
                {
                    ApplicationPath = _baseApplicationPath,
                    DataFilerConnections = dataFilerConnectionManager,
                    CollectionServiceStatusIntervalMinutes = MonitoringConstants.DefaultCollectionIntervalMinutes
                };
                var result = -1;
                var warnings = new List<string>();
                ServicesStatusrDataProvider.Initialize(serviceStatusDataProviderInput, warnings, out result);
                LogWarnings(warnings);

                // As with performance counters, a failure is only logged; true is still returned
                // and the flag is cleared below.
                if (result <= 0)
                {
                    OnWarning("Service status data provider failed to initialize. Verify service status configuration is accurate and agent has access to it.");
                }
                else
                {
                    OnVerbose("Service status data provider initialized successfully");
                }

                s_serviceConfigurationUpdatedAfterRead = false;
                return true;
            }
        }

        internal bool InitializePerfCheckDataProvider(DataFilerConnectionManager dataFilerConnectionManager)
        {
            lock (s_configurationAccessLock)
            {
                // Here the return value means enabled rather than re-initialized, so when nothing
                // changed the PerfCheck provider keeps collecting on the cached result.
                if (!s_perfCheckConfigurationUpdatedAfterRead)
                {
                    return s_perfCheckEnabled; // No need to spend time re-initializing the perfcheck data provider if nothing changed
                }

                var perfCheckProviderStatusInterval = -1;
                var warnings = new List<string>();

                // The out interval decides enablement below, and warnings are logged whether or
                // not initialization succeeds.
                var perfcheckInitSuccess = PerfCheckDataProvider.Initialize(dataFilerConnectionManager, ref _baseApplicationPath, warnings, out perfCheckProviderStatusInterval);
                LogWarnings(warnings);

                // On failure the update flag is left set, so the next call retries initialization;
                // only success clears it.
                if (!perfcheckInitSuccess)
                {
                    OnWarning("PerfCheck data provider failed to initialize. Verify PerfCheck configuration is accurate and agent has access to it.");
                    s_perfCheckEnabled = false;
                    return false;
                }

                // An interval of zero or less means initialized but disabled; for example, an
                // interval of 0 returns false, so the PerfCheck monitoring provider returns
                // without collecting.
                if (perfCheckProviderStatusInterval <= 0)
                {
                    OnVerbose("PerfCheck data provider initialized successfully, but is disabled in the config file.");
                    s_perfCheckEnabled = false;
                }
                else
                {
                    OnVerbose("PerfCheck data provider initialized successfully and enabled.");
                    s_perfCheckEnabled = true;
                }

                s_perfCheckConfigurationUpdatedAfterRead = false;
                return s_perfCheckEnabled;
            }
        }

        internal bool InitializeCitrixStartupDataProvider(DataFilerConnectionManager dataFilerConnectionManager)
        {
            lock (s_configurationAccessLock)
            {
                // Returns the cached Citrix enabled state when no Update has arrived since the
                // last initialization.
                if (!s_citrixStartupConfigurationUpdatedAfterRead)
                {
                    return s_citrixStartupEnabled; // No need to spend time re-initializing the Citrix startup data provider if nothing changed
                }

                var warnings = new List<string>();

                // Enablement comes from the providerCollectionStarted out flag, rather than from
                // an interval as with PerfCheck.
                var citrixInitSuccess = CitrixStartupSatDataProvider.Initialize(dataFilerConnectionManager, ref _baseApplicationPath, warnings, out bool providerCollectionStarted);
                LogWarnings(warnings);
    
                // As with PerfCheck, a failed initialization returns false without clearing the
                // update flag, so it is retried on the next call.
                if (!citrixInitSuccess)
                {
                    OnWarning("Citrix startup data provider failed to initialize. Verify Citrix startup configuration is accurate and agent has access to it.");
                    s_citrixStartupEnabled = false;
                    return false;
                }

                if (!providerCollectionStarted)
                {
                    OnVerbose("Citrix startup data provider initialized successfully, but is disabled in the config file.");
                    s_citrixStartupEnabled = false;
                }
                else
                {
                    OnVerbose("Citrix data provider initialized successfully and enabled.");
                    s_citrixStartupEnabled = true;
                }

                s_citrixStartupConfigurationUpdatedAfterRead = false;
                return s_citrixStartupEnabled;
            }
        }

        /// <summary>
        /// Forwards each warning gathered by a provider's Initialize as a separate OnWarning event.
        /// </summary>
        private void LogWarnings(IEnumerable<string> warnings)
        {
            foreach (var warning in warnings)
            {
                OnWarning(warning);
            }
        }
    }
}
