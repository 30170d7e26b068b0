/*
 * Mutable settings model that keeps one concrete child model per section and also exposes each
 * section through the interface members. The parameterless constructor starts every section as an
 * empty model, so no property starts out null. The copy constructor builds each child from the
 * matching section of another configuration, and a null source throws.
 */
namespace DorroRio.PoolManager.Distributed.Configuration
{
    using DorroRio.PoolManager.Shared.Distributed.Configuration;

    public class WarpDriveSettingConfigurationModel : IWarpDriveSettingConfiguration
    {
        public WarpDriveSettingConfigurationModel()
        {
            this.Credentials = new CredentialsModel();
            this.DoubleHopManagement = new DoubleHopManagementModel();
            this.Persistence = new PersistenceModel();
            this.PublishedAppSettings = new PublishedAppSettingsModel();
        }

        public WarpDriveSettingConfigurationModel(IWarpDriveSettingConfiguration warpDriveSettingConfiguration)
        {
            this.Credentials = new CredentialsModel(warpDriveSettingConfiguration.Credentials);
            this.DoubleHopManagement = new DoubleHopManagementModel(warpDriveSettingConfiguration.DoubleHopManagement);
            this.Persistence = new PersistenceModel(warpDriveSettingConfiguration.Persistence);
            this.PublishedAppSettings = new PublishedAppSettingsModel(warpDriveSettingConfiguration.PublishedAppSettings);
        }

        public PublishedAppSettingsModel PublishedAppSettings { get; set; }

        public PersistenceModel Persistence { get; set; }

        public DoubleHopManagementModel DoubleHopManagement { get; set; }

        public CredentialsModel Credentials { get; set; }

        /// <summary>
        /// The explicit members return the concrete properties as interface types, so a property
        /// set to null also reads as null through the interface; Persistence and Credentials belong
        /// to IPoolManagerSettingConfiguration, which IWarpDriveSettingConfiguration must therefore
        /// inherit.
        /// </summary>
        IPersistence IPoolManagerSettingConfiguration.Persistence => this.Persistence;

        IDoubleHopManagement IWarpDriveSettingConfiguration.DoubleHopManagement => this.DoubleHopManagement;

        IPublishedAppSettings IWarpDriveSettingConfiguration.PublishedAppSettings => this.PublishedAppSettings;

        ICredentials IPoolManagerSettingConfiguration.Credentials => this.Credentials;
    }
}
