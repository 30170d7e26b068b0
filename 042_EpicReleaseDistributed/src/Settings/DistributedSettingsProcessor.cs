/*
 * Persists a DistributedSettings bundle from the server onto the machine, one section at a time.
 * SaveAsync checks each section for null and hands it to a private saver. Runtime values go to the
 * web request runner, the registry and JSON accessors. Monitoring values go to encrypted registry
 * values and a configuration handler. Feature scan and security settings go to their data stores,
 * and collector settings go to a JSON accessor plus the check-in stats timestamp. Most savers
 * catch exceptions, raise a warning and a debug event, and return false; SaveAsync combines the
 * returned results into one flag.
 */
namespace Epic.Release.Distributed.Settings
{
    using System;
    using System.Threading.Tasks;
    using Epic.Release.Diagnostics;
    using Epic.Release.Distributed.Feature;
    using Epic.Release.Distributed.RunContext.Settings;
    using Epic.Release.Distributed.SecuritySetup;
    using Epic.Release.IO;
    using Epic.Release.Monitoring;

    internal class DistributedSettingsProcessor : AutomationObservableBase, IDistributedSettingProcessor
    {
        /// <summary>
        /// All eight dependencies are non-null after construction.
        /// </summary>
        private readonly IClientContext _clientContext;
        private readonly IFeatureScanConfigurationDataStore _featureScanConfigurationDataStore;
        private readonly DataAccessor<ImageInfo> _imageInfoAccessor;
        private readonly DataAccessor<Runtime> _runtimeSettingsAccessor;
        private readonly ISecuritySetupDataStore _securitySetupDataStore;
        private readonly DataAccessor<CollectorSettings> _collectorSettingsAccessor;
        private readonly ICurrentTime _currentTime;
        private readonly DataAccessor<CheckInStats> _checkInStatsAccessor;

        /// <summary>
        /// Takes the client context from ClientContextFactory and lets the private constructor
        /// build every other dependency from it.
        /// </summary>
        internal DistributedSettingsProcessor()
            : this(ClientContextFactory.GetClientContext())
        {
            // Intentionally left empty.
        }

        /// <summary>
        /// Builds the default stores and accessors, most of them bound to the context's registry
        /// module, plus the current-time source.
        /// </summary>
        private DistributedSettingsProcessor(IClientContext clientContext)
            : this(
                   clientContext: clientContext,
                   featureScanConfigurationDataStore: new JsonFileFeatureScanConfigurationDataStore(),
                   imageInfoAccessor: ImageInfo.GetDataAccessor(clientContext.RegistryModule),
                   runtimeSettingsAccessor: Runtime.GetDataAccessor(clientContext.RegistryModule),
                   securitySetupDataStore: new SecuritySetupDataStore(clientContext.RegistryModule, new SystemFileSystemOperations().Json, new FileSystemJsonFactory()),
                   collectorSettingsAccessor: CollectorSettings.GetDataAccessor(clientContext.RegistryModule),
                   currentTime: CurrentTimeProxy.Get(),
                   checkInStats: CheckInStats.GetDataAccessor(clientContext.RegistryModule))
        {
            // Intentionally left empty.
        }

        /// <summary>
        /// Every dependency is required, and a null one throws ArgumentNullException.
        /// </summary>
        internal DistributedSettingsProcessor(IClientContext clientContext, IFeatureScanConfigurationDataStore featureScanConfigurationDataStore, DataAccessor<ImageInfo> imageInfoAccessor, DataAccessor<Runtime> runtimeSettingsAccessor, ISecuritySetupDataStore securitySetupDataStore, DataAccessor<CollectorSettings> collectorSettingsAccessor, ICurrentTime currentTime,  DataAccessor<CheckInStats> checkInStats)
        {
            _clientContext = clientContext ?? throw new ArgumentNullException(nameof(clientContext));
            _featureScanConfigurationDataStore = featureScanConfigurationDataStore ?? throw new ArgumentNullException(nameof(featureScanConfigurationDataStore));
            _imageInfoAccessor = imageInfoAccessor ?? throw new ArgumentNullException(nameof(imageInfoAccessor));
            _runtimeSettingsAccessor = runtimeSettingsAccessor ?? throw new ArgumentNullException(nameof(runtimeSettingsAccessor));
            _securitySetupDataStore = securitySetupDataStore ?? throw new ArgumentNullException(nameof(securitySetupDataStore));
            _collectorSettingsAccessor = collectorSettingsAccessor ?? throw new ArgumentNullException(nameof(collectorSettingsAccessor));
            _currentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
            _checkInStatsAccessor = checkInStats ?? throw new ArgumentNullException(nameof(checkInStats));
        }

        /// <summary>
        /// Returns true only when at least one counted section was present and every attempted save
        /// succeeded. A bundle with all sections null, or with only LifecycleSettings, returns
        /// false. Because &amp;= with an awaited call does not short-circuit, a failed section does
        /// not stop later sections from being saved.
        /// </summary>
        public async Task<bool> SaveAsync(DistributedSettings settings)
        {
            var success = true;
            var hasSettingsToSave = false;

            if (settings.RuntimeSettings != null)
            {
                hasSettingsToSave = true;
                success &= await SaveRuntimeSettingsAsync(settings.RuntimeSettings);
            }

            if (settings.MonitoringSettings != null)
            {
                hasSettingsToSave = true;
                var result = SaveMonitoringSettings(settings.MonitoringSettings);
                // A monitoring failure fails the whole save only when the server sent at least one
                // SystemPulse URL. With an empty list, the failure is logged and ignored.
                if (!result && RequiresSaveOfMonitoringSettings(settings))
                {
                    success = false;
                }
            }

            // Called even for a null section, where the method returns early. It never affects
            // hasSettingsToSave or success.
            SaveLifecycleSettings(settings.LifecycleSettings);

            if (settings.FeatureScanSettings != null)
            {
                hasSettingsToSave = true;
                success &= SaveFeatureScanSettings(settings.FeatureScanSettings);
            }

            if (settings.SecuritySetupSettings != null)
            {
                hasSettingsToSave = true;
                success &= await SaveSecuritySettingsAsync(settings.SecuritySetupSettings);
            }

            if (settings.AgentCollectorSettings != null)
            {
                hasSettingsToSave = true;
                success &= SaveCollectorSettings(settings.AgentCollectorSettings);
            }

            return hasSettingsToSave && success;
        }

        /// <summary>
        /// Example: SystemPulseUrls of ["a"] gives Count 1, so the save is required, while an empty
        /// list gives false. The list is never null because MonitoringSettings creates it in a
        /// field initializer and refills it in place.
        /// </summary>
        private bool RequiresSaveOfMonitoringSettings(DistributedSettings settings)
        {
            return settings.MonitoringSettings.SystemPulseUrls.Count > 0;
        }

        /// <summary>
        /// Applies runtime settings in a fixed order, and the first exception stops every later
        /// step. For example, a failing URL update leaves the run type, registry values,
        /// runtime.json and image info untouched, and the method warns and returns false.
        /// </summary>
        private async Task<bool> SaveRuntimeSettingsAsync(DistributedRuntimeSettings settings)
        {
            try
            {
                await _clientContext
                     .WebRequestRunner
                     .UpdateUrlsIfNewAsync(settings.InternalHostnames, settings.ExternalEndpoints);

                _clientContext.RegistryModule.SetRunType(settings.RunType);

                // The log mode enum is stored as its integer value.
                _clientContext.RegistryModule.SetValue("WindowsInstallLogModes", (int)settings.WindowsInstallerLogModes);
                _clientContext.RegistryModule.SetValue("CheckInInterval", settings.CheckInInterval);
                _clientContext.RegistryModule.SetValue("UseCheckInCounters", settings.UseCheckInCounters);
                SaveRuntimeSettings(settings);
                SaveImageType(settings.ImageType);
            }
            catch (Exception ex)
            {
                OnWarning($"Failed to save ECSM settings: {ex.Message}");
                OnDebug(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Serializes the runtime settings to json and saves it to the runtime.json file.
        /// </summary>
        /// <param name="settingsFromServer">Settings to save.</param>
        private void SaveRuntimeSettings(DistributedRuntimeSettings settingsFromServer)
        {
            // Converts server settings into the Runtime shape the accessor persists; the change
            // check below compares values in that shape.
            var settingsToSave = new Runtime(settingsFromServer);

            // If the file doesn't exist, go ahead and save.
            if (!_runtimeSettingsAccessor.FileInfo.Exists)
            {
                _runtimeSettingsAccessor.Save(settingsToSave);
                return;
            }

            // Reloads the file so that an unchanged file is not rewritten; Runtime.Equals decides
            // what counts as a change.
            var existingConfiguration = _runtimeSettingsAccessor.Load();

            // The file exists so check for changes.
            if (!existingConfiguration.Equals(settingsToSave))
            {
                _runtimeSettingsAccessor.Save(settingsToSave);
            }
        }

        /// <summary>
        /// The subscription lasts only for the awaited save and is disposed even if SaveAsync
        /// throws. No exception is caught here, so one propagates out of the processor's SaveAsync.
        /// </summary>
        private async Task<bool> SaveSecuritySettingsAsync(SecuritySetupSettings securitySettings)
        {
            using (SubscribeTo(_securitySetupDataStore))
            {
                return await _securitySetupDataStore.SaveAsync(securitySettings);
            }
        }

        /// <summary>
        /// Writes image info to ImageInfo.json file.
        /// </summary>
        /// <param name="imageType">The image type to write the info file for.</param>
        /// <remarks>
        /// Note that the behavior of this method is somewhat unusual. If the new image type is "None", the entire
        /// info file is deleted. This is because "None" is the default value, so == no file.
        /// </remarks>
        private void SaveImageType(MachineImageType imageType)
        {
            // Cases: a present file with None is deleted; a present file with a different type is
            // rewritten with only that field changed; the same type writes nothing; no file with
            // None writes nothing; no file with another type creates a new file.
            if (_imageInfoAccessor.FileInfo.Exists)
            {
                if (imageType == MachineImageType.None)
                {
                    _imageInfoAccessor.FileInfo.Delete();
                    return;
                }

                var currentImageInfo = _imageInfoAccessor.Load();
                if (currentImageInfo.ImageType != imageType)
                {
                    currentImageInfo.ImageType = imageType;
                    _imageInfoAccessor.Save(currentImageInfo);
                }
            }
            else if (imageType != MachineImageType.None)
            {
                var newImageInfo = new ImageInfo(imageType);
                _imageInfoAccessor.Save(newImageInfo);
            }
        }

        private bool SaveMonitoringSettings(MonitoringSettings settings)
        {
            try
            {
                // The URLs are joined with MonitoringConstants.UrlDelimiter into one string and
                // stored encrypted under SystemPulseUrl. An empty list stores an empty string.
                _clientContext.RegistryModule.SetEncryptedValue("SystemPulseUrl", string.Join(MonitoringConstants.UrlDelimiter, settings.SystemPulseUrls));
                // The handler is constructed from the install path's directory and the program
                // data directory.
                var handler = new MonitoringConfigurationHandler(
                    _clientContext.RegistryModule.InstallPath.DirectoryName,
                    _clientContext.RegistryModule.ProgramDataDirectory.FullName);
                // The subscription is scoped to the Update call only.
                using (SubscribeTo(handler))
                {
                    handler.Update(
                        settings.PerformanceMetricGroups,
                        settings.ServiceMetricGroups,
                        settings.PerfCheckMetricGroups,
                        settings.CitrixStartupMetricGroups);
                }

                return true;
            }
            catch (Exception ex)
            {
                OnWarning($"Failed to save distributed monitoring settings: {ex.Message}");
                OnDebug(ex);
                return false;
            }
        }

        /// <summary>
        /// Failures here are only logged and nothing is returned, which is why SaveAsync leaves
        /// this section out of its result.
        /// </summary>
        private void SaveLifecycleSettings(LifecycleSettings settings)
        {
            try
            {
                // At the current time, the only thing we save are the LifecycleEnabled boolean values.
                // If we change this to save more than simply this flag, adjust this method accordingly.
                if (settings == null)
                {
                    return;
                }

                // bool.ToString stores the text True or False as the encrypted value.
                _clientContext.RegistryModule.SetEncryptedValue("LifecycleEnabled", settings.IsEnabled.ToString());
            }
            catch (Exception ex)
            {
                OnWarning($"Failed to save distributed lifecycle settings: {ex.Message}");
                OnDebug(ex);
            }
        }

        /// <summary>
        /// As with the security saver, nothing is caught here: an exception from Save leaves
        /// SaveAsync after the subscription is disposed.
        /// </summary>
        private bool SaveFeatureScanSettings(FeatureScanSettings featureScanSettings)
        {
            using (SubscribeTo(_featureScanConfigurationDataStore))
            {
                return _featureScanConfigurationDataStore.Save(featureScanSettings);
            }
        }

        /// <summary>
        /// Writes the collector settings only when the file is missing or differs by
        /// CollectorSettings.Equals. An unchanged file returns true without touching the retrieval
        /// timestamp.
        /// </summary>
        private bool SaveCollectorSettings(AgentCollectorSettings agentCollectorSettings)
        {
            try
            {
                var settingsToSave = new CollectorSettings(agentCollectorSettings);
                if (_collectorSettingsAccessor.FileInfo.Exists)
                {
                    var existingSettings = _collectorSettingsAccessor.Load();
                    if (existingSettings.Equals(settingsToSave))
                    {
                        return true;
                    }
                }

                _collectorSettingsAccessor.Save(settingsToSave);
                // The timestamp is updated only after a real write. If this step throws, the
                // method returns false even though the settings file was already saved.
                UpdateCollectorSettingsRetrievalTimestamp();
                return true;
            }
            catch (Exception ex)
            {
                OnWarning($"Failed to save agent collector settings: {ex.Message}");
                OnDebug(ex);
                return false;
            }
        }

        /// <summary>
        /// Loads, modifies and saves the check-in stats so that only the collector retrieval
        /// timestamp changes, set to UTC now from the injected clock.
        /// </summary>
        private void UpdateCollectorSettingsRetrievalTimestamp()
        {
            var checkInStats = _checkInStatsAccessor.Load();
            checkInStats.CollectorSettingsRetrievalTimestamp = _currentTime.UtcNow;
            _checkInStatsAccessor.Save(checkInStats);
        }
    }
}
