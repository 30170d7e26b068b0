namespace DorroRio.PoolManager.Distributed.Configuration
{
    using DorroRio.PoolManager.Shared.Distributed.Configuration;

    /// <summary>
    /// The interface for Warp Drive configuration information.
    /// </summary>
    public interface IWarpDriveSettingConfiguration : IPoolManagerSettingConfiguration
    {
        /// <summary>
        /// Gets the double hop management settings.
        /// </summary>
        IDoubleHopManagement DoubleHopManagement { get; }

        /// <summary>
        /// Gets the published application settings.
        /// </summary>
        IPublishedAppSettings PublishedAppSettings { get; }
    }
}
