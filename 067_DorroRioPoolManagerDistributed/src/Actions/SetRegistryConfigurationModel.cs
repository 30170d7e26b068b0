namespace DorroRio.PoolManager.Distributed.Actions
{
    using DorroRio.PoolManager.Distributed.Configuration;

    /// <summary>
    /// The model used to pass configuration information to the <see cref="SetRegistryConfiguration"/> action.
    /// </summary>
    public class SetRegistryConfigurationModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetRegistryConfigurationModel"/> class.
        /// </summary>
        /// <param name="majorVersion">The major version the action is being called from.</param>
        /// <param name="configuration">The Warp Drive setting configuration information.</param>
        public SetRegistryConfigurationModel(string majorVersion, WarpDriveSettingConfigurationModel configuration)
        {
            // Neither argument is checked here; a null configuration is only rejected when the
            // action itself is constructed.
            MajorVersionString = majorVersion;
            Configuration = configuration;
        }

        /// <summary>
        /// Gets or sets the major version the action is being called from.
        /// </summary>
        public string MajorVersionString { get; set; }

        /// <summary>
        /// Gets or sets the Warp Drive setting configuration information.
        /// </summary>
        public WarpDriveSettingConfigurationModel Configuration { get; set; }
    }
}
