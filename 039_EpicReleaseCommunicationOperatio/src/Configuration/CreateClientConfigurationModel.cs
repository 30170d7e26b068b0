namespace Epic.Release.Communication.OperationalDatabase.Configuration
{
    /// <summary>
    /// The configuration item required for <see cref="CreateClientConfiguration"/>
    /// </summary>
    public class CreateClientConfigurationModel
    {
        /// <summary>
        /// Gets or sets the environment(s) to export
        /// </summary>
        public OdbEnvironment[] EnvironmentConfiguration { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to overwrite an existing file
        /// </summary>
        public bool Overwrite { get; set; }

        /// <summary>
        /// Gets or sets the paths to export configurations to
        /// </summary>
        public string[] Paths { get; set; }

        /// <summary>
        /// Gets or sets the id of the environment that should be the default
        /// </summary>
        public string DefaultEnvId { get; set; }

        /// <summary>
        /// Gets or sets the id of the client associated with these environments
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the client's timezone setting should be used as the default in these configuration file(s)
        /// </summary>
        public bool UseClientTimezone { get; set; }
    }
}
