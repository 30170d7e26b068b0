/*
 * Loads and saves feature scan settings as a Unicode JSON file under the client's program data
 * directory. LoadAsync never returns null: when the file is missing, or when reading or converting
 * it throws, it returns settings with an empty specification map. A file that throws while being
 * read is deleted. Save overwrites the whole file and reports failure by returning false instead
 * of throwing.
 */
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Settings;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Feature
{
    public class JsonFileFeatureScanConfigurationDataStore : AutomationObservableBase, IFeatureScanConfigurationDataStore
    {
        /// <summary>
        /// Resolved against the program data directory on every load and save.
        /// </summary>
        internal const string RelativePathToConfigFile = @"Data\FeatureCheckConfiguration.json";
        private readonly IClientContext _clientContext;

        /// <summary>
        /// The default constructor takes the client context from ClientContextFactory; the internal
        /// constructor accepts any non-null context.
        /// </summary>
        public JsonFileFeatureScanConfigurationDataStore()
            : this(ClientContextFactory.GetClientContext())
        {
        }

        internal JsonFileFeatureScanConfigurationDataStore(IClientContext clientContext)
        {
            _clientContext = clientContext ?? throw new System.ArgumentNullException(nameof(clientContext));
        }

        public async Task<FeatureScanSettings> LoadAsync()
        {
            var fromFile = await LoadInternalAsync();
            return fromFile != null
                ? fromFile
                : new FeatureScanSettings()
                {
                    FeatureCheckSpecificationMap = new System.Collections.Generic.Dictionary<int, SerializedBuilderSpecification>()
                };
        }

        private async Task<FeatureScanSettings> LoadInternalAsync()
        {
            var configFile = GetConfigFileInfo();
            if (!configFile.Exists)
            {
                return null;
            }

            try
            {
                // Encoding.Unicode is UTF-16 little endian, and Save writes with the same
                // encoding, so the two must change together.
                using (var stream = configFile.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var sr = new StreamReader(stream, Encoding.Unicode))
                {
                    var json = await sr.ReadToEndAsync();
                    return JsonSerializationHelper.ConvertFromJson<FeatureScanSettings>(json);
                }
            }
            catch (System.Exception e)
            {
                OnWarning($"Unable to read from JSON configuration file at {configFile.FullName}: {e.Message}");
                OnDebug(e);
                // Once the bad file is deleted, the next LoadAsync finds no file and quietly
                // returns defaults instead of warning again.
                TryCleanUpFile(configFile);
                return null;
            }
        }

        private static void TryCleanUpFile(IFileInfo configFile)
        {
            try
            {
                configFile.Delete();
            }
            catch (System.Exception)
            {
                // Purposefully swallowed - we don't want failure to clean up the file to mask the actual exception since they're unrelated from the user standpoint.
            }
        }

        public bool Save(FeatureScanSettings featureScanSettings)
        {
            var configFile = GetConfigFileInfo();
            try
            {
                // FileMode.Create truncates any existing file. With null settings the file is left
                // empty, and Save still returns true.
                using (var stream = configFile.Open(FileMode.Create, FileAccess.Write, FileShare.Read))
                using (var sr = new StreamWriter(stream, Encoding.Unicode))
                {
                    if (featureScanSettings != null)
                    {
                        var json = JsonSerializationHelper.ConvertToJson(featureScanSettings);
                        sr.Write(json);
                    }

                    return true;
                }
            }
            catch (System.Exception e)
            {
                OnWarning($"Unable to write to JSON configuration file at {configFile.FullName}: {e.Message}");
                OnDebug(e);
                return false;
            }
        }

        /// <summary>
        /// Built anew on each call, not cached.
        /// </summary>
        private IFileInfo GetConfigFileInfo()
        {
            return _clientContext.RegistryModule.ProgramDataDirectory.GetFile(RelativePathToConfigFile);
        }
    }
}
