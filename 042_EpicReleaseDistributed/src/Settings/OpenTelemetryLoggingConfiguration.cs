using Epic.Release.Distributed.Registry;

namespace Epic.Release.Distributed.Settings
{
    /// <summary>
    /// Represents the OpenTelemetry Logging configuration settings.
    /// </summary>
    public class OpenTelemetryLoggingConfiguration
    {
        /// <summary>
        /// Gets the data accessor for the <see cref="OpenTelemetryLoggingConfiguration"/> settings.
        /// </summary>
        /// <param name="registryModule">The <see cref="IRegistryModule"/> instance.</param>
        /// <returns>A <see cref="DataAccessor{T}"/> for <see cref="OpenTelemetryLoggingConfiguration"/>.</returns>
        public static DataAccessor<OpenTelemetryLoggingConfiguration> GetDataAccessor(IRegistryModule registryModule) => new DataAccessor<OpenTelemetryLoggingConfiguration>("OpenTelemetryLogging.json", registryModule);

        /// <summary>
        /// Gets or sets the host name of the server (virtual or physical).
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether OpenTelemetry logging is enabled.
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Gets or sets the name of the OpenTelemetry Collector service.
        /// </summary>
        public string CollectorServiceName { get; set; } = "EpicOpenTelemetryCollector";

        /// <summary>
        /// Gets or sets the service instance name.
        /// </summary>
        public string ServiceName { get; set; } = "Kuiper Satellite";

        /// <summary>
        /// Gets or sets the collector endpoint URL.
        /// </summary>
        public string CollectorEndpoint { get; set; } = "http://localhost:4318/v1/logs";
    }
}
