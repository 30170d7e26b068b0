namespace Epic.CommunityAccess.WebCorps.ConfigurationModels
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents ECSM-style configuration data.
    /// </summary>
    /// <typeparam name="TInstance">An IIS ECSM instance.</typeparam>
    public interface IWebCorpsConfigurationData<TInstance>
    {
        /// <summary>
        /// Gets or sets the instances in the configuration data.
        /// </summary>
        IEnumerable<TInstance> Instance { get; set; }
    }
}
