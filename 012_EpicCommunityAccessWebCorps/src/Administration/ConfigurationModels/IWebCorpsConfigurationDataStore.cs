namespace Epic.CommunityAccess.WebCorps.Administration.ConfigurationModels
{
    using Epic.CommunityAccess.WebCorps.ConfigurationModels;
    using Epic.Release.Communication.OperationalDatabase;
    using Epic.Release.Diagnostics;

    /// <summary>
    /// An interface to a data store for persisting and retrieving the Management Module configuration model data.
    /// </summary>
    /// <typeparam name="TInstance">An instance type that implements the IIisInstance.</typeparam>
    public interface IWebCorpsConfigurationDataStore<TInstance> : IAutomationObservable where TInstance : IIisInstance
    {
        /// <summary>
        /// Saves the configuration data into this persistent data store.
        /// </summary>
        /// <param name="configurationData">An object that holds the model data to be persisted to storage.</param>
        /// <returns>A boolean value indicating whether the object was saved to disk.</returns>
        bool Save(IWebCorpsConfigurationData<TInstance> configurationData);

        /// <summary>
        /// Loads the configuration data for MyChart instances.
        /// </summary>
        /// <returns>A MyChartConfigurationData object containing the MyChart instances.</returns>
        IWebCorpsConfigurationData<TInstance> Load();

        /// <summary>
        /// Loads the configuration data for MyChart instances. Used for some instance type conversions.
        /// </summary>
        /// <param name="iniSettingsFile">The InceptMobile.ini file with instance information.</param>
        /// <returns>A MyChartConfigurationData object containing the MyChart instances.</returns>
        IWebCorpsConfigurationData<TInstance> Load(IniFile iniSettingsFile);

        /// <summary>
        /// Gets the instance specific data store directory path.
        /// </summary>
        string DataStoreDirectoryPath { get; }
    }
}
