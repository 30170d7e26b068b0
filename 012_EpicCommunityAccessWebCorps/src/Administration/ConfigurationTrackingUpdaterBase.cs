using Epic.CommunityAccess.WebCorps.ConfigurationModels;
using Epic.CommunityAccess.WebCorps.Administration.ConfigurationModels;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Abstract base class for updating WebCorps configuration tracking.
    /// </summary>
    /// <typeparam name="TInstance">The type of the instance.</typeparam>
    /// <seealso cref="Epic.Release.Diagnostics.AutomationObservableBase" />
    public abstract class ConfigurationTrackingUpdaterBase<TInstance> : AutomationObservableBase
        where TInstance : IIisInstance
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationTrackingUpdaterBase{TInstance}"/> class.
        /// </summary>
        /// <param name="configurationData">The configuration data.</param>
        /// <param name="rootDrive">The root drive.</param>
        /// <param name="dataStore">The data store.</param>
        /// <param name="pathHelper">The path helper.</param>
        protected ConfigurationTrackingUpdaterBase(IWebCorpsConfigurationData<TInstance> configurationData, string rootDrive, IWebCorpsConfigurationDataStore<TInstance> dataStore, IInstanceAndPathHelper<TInstance> pathHelper)
        {
            this.ConfigurationData = configurationData;
            this.RootDrive = rootDrive;
            this.DataStore = dataStore;
            this.PathHelper = pathHelper;
        }

        /// <summary>
        /// Gets the root drive.
        /// </summary>
        public string RootDrive { get; }

        /// <summary>
        /// Gets the configuration data.
        /// </summary>
        public IWebCorpsConfigurationData<TInstance> ConfigurationData { get; }

        /// <summary>
        /// Gets the data store.
        /// </summary>
        public IWebCorpsConfigurationDataStore<TInstance> DataStore { get; }

        /// <summary>
        /// Gets the path helper.
        /// </summary>
        public IInstanceAndPathHelper<TInstance> PathHelper { get; }

        /// <summary>
        /// Writes the configuration tracking file.
        /// </summary>
        public void WriteConfigurationTrackingFile()
        {
            OnDebug("Updating the configuration tracking file");
            // Events the store raises while saving, such as the file path behind a failed write,
            // are observed by this object only while the subscription is held.
            using (SubscribeTo(DataStore))
            {
                // Save reports failure by returning false, not by throwing. Here that becomes
                // numbered error 44108, in addition to any warning the store raised.
                if (!DataStore.Save(ConfigurationData))
                {
                    OnError(Knowledgebase.GetConfigurationDataSaveError(this));
                }
            }
        }

        /// <summary>
        /// Removes the legacy tracking file.
        /// </summary>
        public void RemoveLegacyTrackingFile()
        {
            IFileInfo installationStatus = GetLegacyFileInfo();

            // Deleting only when the file is present lets repeat runs pass quietly once the legacy
            // file is gone.
            if (installationStatus.Exists)
            {
                IObservableFileSystemOperations fileSystemOperations = new ObservableFileSystemOperations(new SystemFileSystemInfoFactory(), new SystemFileSystemOperations());

                using (SubscribeTo(fileSystemOperations))
                {
                    fileSystemOperations.DeleteFile(installationStatus.FullName, false);
                }
            }
        }

        IFileInfo GetLegacyFileInfo()
        {
            IFileSystemInfoFactory fileSystemInfoFactory = new SystemFileSystemInfoFactory();
            // The legacy file path comes from the path helper, not from DataStoreDirectoryPath.
            return fileSystemInfoFactory.GetFile(PathHelper.GetConfigurationStatusFilePath());
        }

    }
}
