/*
 * Persists two boolean security setup flags as JSON in a file under the registry module's program
 * data directory. Load returns default settings when the file is absent or cannot be read, and
 * deletes a file that failed so later loads start from defaults. SaveAsync writes the file
 * immediately and reports a failure as false with a warning instead of throwing.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.Settings;
using Epic.Release.IO;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.SecuritySetup
{
    public class SecuritySetupDataStore : AutomationObservableBase, ISecuritySetupDataStore
    {
        internal const string RelativePathToConfigFile = @"Data\SecuritySetupSettings.json";

        private readonly IRegistryModule _registryModule;
        private readonly IFileSystemJsonOperations _fileSystemJsonOperations;
        private readonly IFileSystemJsonFactory _fileSystemJsonFactory;

        public SecuritySetupDataStore(IRegistryModule registryModule, IFileSystemJsonOperations fileSystemJsonOperations, IFileSystemJsonFactory fileSystemJsonFactory)
        {
            _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
            _fileSystemJsonOperations = fileSystemJsonOperations ?? throw new ArgumentNullException(nameof(fileSystemJsonOperations));
            _fileSystemJsonFactory = fileSystemJsonFactory ?? throw new ArgumentNullException(nameof(fileSystemJsonFactory));
        }

        public SecuritySetupSettings Load()
        {
            // Callers never get null: a missing or unreadable file yields new default settings.
            return LoadInternal() ?? new SecuritySetupSettings();
        }

        private SecuritySetupSettings LoadInternal()
        {
            var configFile = GetConfigFileInfo();
            if (!configFile.Exists)
            {
                return null;
            }

            try
            {
                var jsonFileParser = _fileSystemJsonFactory.GetJsonFileParser<SecuritySetupSettingsModel>(configFile);
                // The model's GetDefault is passed as the factory for the parse-or-create call.
                var parsedConfig = jsonFileParser.ParseOrCreateJson(SecuritySetupSettingsModel.GetDefault);
                return new SecuritySetupSettings
                {
                    EpicKeyChangesEnabled = parsedConfig.JsonObject.EpicKeyChangesEnabled,
                    IsParentImage = parsedConfig.JsonObject.IsParentImage,
                };
            }
            catch (Exception ex)
            {
                OnWarning($"Unable to read from JSON configuration file at {configFile.FullName}: {ex.Message}");
                OnDebug(ex);

                // Once the bad file is deleted, the next Load finds no file and returns defaults
                // without another warning.
                TryCleanUpFile(configFile);

                return null;
            }
        }

        /// <summary>
        /// Delete failures are ignored, because the caller returns null either way.
        /// </summary>
        private static void TryCleanUpFile(IFileInfo configFile)
        {
            try
            {
                configFile.Delete();
            }
            catch (Exception)
            {
                // ignore
            }
        }

        public async Task<bool> SaveAsync(SecuritySetupSettings securitySetupSettings)
        {
            var configFile = GetConfigFileInfo();
            var model = new SecuritySetupSettingsModel
            {
                EpicKeyChangesEnabled = securitySetupSettings.EpicKeyChangesEnabled,
                IsParentImage = securitySetupSettings.IsParentImage,
            };

            try
            {
                // Errors from the write are caught below, so the method returns false rather than
                // throwing.
                await _fileSystemJsonOperations.WriteJsonImmediatelyAsync(configFile, model);
                return true;
            }
            catch (Exception ex)
            {
                OnWarning($"Unable to write to JSON configuration file at {configFile.FullName}: {ex.Message}");
                OnDebug(ex);
                return false;
            }
        }

        private IFileInfo GetConfigFileInfo()
        {
            // Resolved from the registry module on every call to Load and SaveAsync.
            return _registryModule.ProgramDataDirectory.GetFile(RelativePathToConfigFile);
        }
    }
}
