using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Epic.CommunityAccess.WebCorps.Administration;
using Epic.CommunityAccess.WebCorps.Administration.ConfigurationModels;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.CommunityAccess.WebCorps.ConfigurationModels
{
    /// <summary>
    /// Implements the IWebCorpsConfigurationDataStore interface for reading and writing configuration data.
    /// </summary>
    /// <typeparam name="TInstance">The type of the instance.</typeparam>
    public abstract class WebCorpsConfigurationDataStore<TInstance> : AutomationObservableBase, IWebCorpsConfigurationDataStore<TInstance>
        where TInstance : IIisInstance
    {
        /// <summary>
        /// The data store file name.
        /// </summary>
        protected const string DataStoreFileName = "ConfigurationData.json";

        /// <summary>
        /// The file system factory used to get the status file information.
        /// </summary>
        protected readonly IFileSystemInfoFactory _fileSystemInfoFactory = new SystemFileSystemInfoFactory();

        /// <summary>
        /// Loads this instance.
        /// </summary>
        /// <returns>The configuration status object.</returns>
        public abstract IWebCorpsConfigurationData<TInstance> Load();

        /// <summary>
        /// Loads the instance specific installation status from the INI file.
        /// </summary>
        /// <param name="configurationSettingsIniFile">The configuration settings data for the instance.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <returns>The installation status as an Instance object.</returns>
        public abstract TInstance GetIisInstanceData(IniFile configurationSettingsIniFile, string instanceId);

        /// <summary>
        /// Gets or sets the data store directory path.
        /// </summary>
        /// <value>
        /// The data store directory path.
        /// </value>
        public string DataStoreDirectoryPath { get; set; }

        /// <summary>
        /// Saves the specified configuration data.
        /// </summary>
        /// <param name="configurationData">The configuration data to save.</param>
        /// <returns>True if the save was successful.</returns>
        public virtual bool Save(IWebCorpsConfigurationData<TInstance> configurationData)
        {
            // These are built before the try so the catch can name the file. Anything these two
            // calls throw escapes Save instead of becoming false.
            IDirectoryInfo dataStoreDirectory = _fileSystemInfoFactory.GetDirectory(DataStoreDirectoryPath);
            IFileInfo dataStoreFile = dataStoreDirectory.GetFile(DataStoreFileName);

            try
            {
                if (!dataStoreDirectory.Exists)
                {
                    dataStoreDirectory.Create();
                }

                // FileMode.Create truncates an existing file, so every save replaces the whole
                // record. FileShare.Read still lets readers open it while it is written.
                // Encoding.Unicode writes the JSON as UTF-16.
                using (var fs = dataStoreFile.Open(FileMode.Create, FileAccess.Write, FileShare.Read))
                using (var writer = new StreamWriter(fs, Encoding.Unicode))
                {
                    // Null data still counts as success: the file is left truncated with no JSON
                    // in it, and true is returned.
                    if (configurationData != null)
                    {
                        // Writes the configuration data JSON file.
                        writer.Write(JsonSerializationHelper.ConvertToJson(configurationData));
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including creating the directory, becomes a warning and a false
                // return. Deciding whether that is an error is left to the caller.
                OnWarning($"Unable to write to JSON configuration file at {dataStoreFile.FullName}: {ex.Message}");
                OnDebug(ex);
                return false;
            }
        }

        /// <summary>
        /// Loads the instance specific installation status INI file.
        /// </summary>
        /// <param name="iniSettingsFile">The ini settings file.</param>
        /// <returns>The configuration data holding the installation status of each instance.</returns>
        public virtual IWebCorpsConfigurationData<TInstance> Load(IniFile iniSettingsFile)
        {
            List<TInstance> instanceStatuses = new List<TInstance>();

            try
            {
                // Each INI entry's key is taken as an instance identifier, and the subclass builds
                // one instance for it.
                foreach (var entry in iniSettingsFile)
                {
                    instanceStatuses.Add(GetIisInstanceData(iniSettingsFile, entry.Key));
                }

                return new WebCorpsConfigurationData<TInstance>(instanceStatuses);
            }
            catch (Exception ex)
            {
                OnWarning($"Unable to read from ini configuration file at {iniSettingsFile.Path}: {ex.Message}");
                OnDebug(ex);
                // One failing entry discards every instance already read. The result then has a
                // null Instance rather than an empty one, so readers must check for null.
                return new WebCorpsConfigurationData<TInstance>(null);
            }
        }
    }
}
