using System.Collections.Generic;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// Provides a hub for obtaining an appropriate <see cref="ISystemPulseReporter"/> given the available system-pulse urls.
    /// </summary>
    public interface ISystemPulseReporterFactory
    {
        /// <summary>
        /// Configures the factory to provide credentials to be used by any
        /// SystemPulseReporter instances created in the future.
        /// </summary>
        /// <param name="clientId">The client's GUID</param>
        /// <param name="secret">The client's secret GUID</param>
        void SetCredentials(string clientId, string secret);

        /// <summary>
        /// Creates an <see cref="ISystemPulseReporter"/> instance from the default urls the factory was created with.
        /// </summary>
        ISystemPulseReporter GetSystemPulseReporter();

        /// <summary>
        /// Creates an <see cref="ISystemPulseReporter"/> instance with the given delimited
        /// urls and credentials that were already set on the factory.
        /// </summary>
        /// <param name="monitoringUrls">A delimited list of urls for sending messages</param>
        ISystemPulseReporter GetSystemPulseReporter(string monitoringUrls);
        /// <summary>
        /// Each entry may hold several delimited URLs. All of them are trimmed and de-duplicated
        /// case-insensitively before any connection is made.
        /// </summary>
        ISystemPulseReporter GetSystemPulseReporter(IReadOnlyCollection<string> monitoringUrls);
        /// <summary>
        /// The single entry is wrapped into a one-item collection.
        /// </summary>
        ISystemPulseReporter GetSystemPulseReporter(SystemPulseUrlAndRegistrationDetails monitoringUrl);
        /// <summary>
        /// A null or empty collection yields a reporter with no connections.
        /// </summary>
        ISystemPulseReporter GetSystemPulseReporter(IReadOnlyCollection<SystemPulseUrlAndRegistrationDetails> monitoringUrls);
    }
}
