using Epic.CommunityAccess.WebCorps.Administration;
using System.Collections.Generic;

namespace Epic.CommunityAccess.WebCorps.ConfigurationModels
{
    /// <summary>
    /// The WebCorps configuration data class for reading and writing the current WebCorps install status.
    /// </summary>
    /// <typeparam name="TInstance">The type of instance the configuration status refers to.</typeparam>
    public class WebCorpsConfigurationData<TInstance> : IWebCorpsConfigurationData<TInstance>
        where TInstance : IIisInstance
    {
        /// <summary>
        /// Gets or sets the instance configuration statuses as an enumerable.
        /// </summary>
        public IEnumerable<TInstance> Instance { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebCorpsConfigurationData{TInstance}"/> class.
        /// </summary>
        /// <param name="iisInstance">The IIS instances.</param>
        public WebCorpsConfigurationData(IEnumerable<TInstance> iisInstance)
        {
            // The collection is stored as given, with no copy, and null is accepted. The data
            // store's INI Load passes null here when reading fails.
            Instance = iisInstance;
        }
    }
}
