/*
 * Builds reporters. Each public overload turns its input into URL-and-details items, and one
 * private routine splits, trims and de-duplicates the URLs. It then creates one ambassador per
 * distinct URL through the injected ambassador factory, stamps each with the credentials set so
 * far, and wraps the dictionary in a connection manager that goes to a new reporter with the clock
 * and shared options. Credentials are read at creation time, so SetCredentials must run before a
 * Get call to affect that reporter.
 */
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;
using Epic.Release.Versioning;
using System;
using System.Collections.Generic;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// Provides a hub for obtaining an appropriate <see cref="ISystemPulseReporter"/> given the available system-pulse urls
    /// and immutable user settings.
    /// 
    /// Use an SystemPulseReporterFactory to make a new instance of an <see cref="ISystemPulseReporter"/>.
    /// </summary>
    public class SystemPulseReporterFactory : ISystemPulseReporterFactory
    {
        private readonly IReadOnlyCollection<SystemPulseUrlAndRegistrationDetails> _monitoringUrls;
        private readonly SystemPulseReporterOptions _options;
        private readonly ICurrentTime _timeProvider;
        private readonly IDataFilerAmbassadorFactory _dataFilerAmbassadorFactory;
        private readonly IDataFilerRegistrationHelper _dataFilerRegistrationHelper;
        /// <summary>
        /// Null until SetCredentials runs, so reporters created before then get ClientSecret.Empty.
        /// Replacing the field later leaves ambassadors that were already created as they are.
        /// </summary>
        private ClientSecret _credentials;

        public SystemPulseReporterFactory(IReadOnlyCollection<SystemPulseUrlAndRegistrationDetails> defaultMonitoringUrls,
                                          SystemPulseReporterOptions options,
                                          ICurrentTime timeProvider,
                                          IDataFilerAmbassadorFactory dataFilerAmbassadorFactory,
                                          IDataFilerRegistrationHelper dataFilerRegistrationHelper)
        {
            // Every dependency is required, and a null one throws ArgumentNullException here
            // rather than later when a reporter is built.
            _monitoringUrls = defaultMonitoringUrls ?? throw new ArgumentNullException(nameof(defaultMonitoringUrls));
            _options = options ?? throw new ArgumentNullException(nameof(options));
            _timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            _dataFilerAmbassadorFactory = dataFilerAmbassadorFactory ?? throw new ArgumentNullException(nameof(dataFilerAmbassadorFactory));
            _dataFilerRegistrationHelper = dataFilerRegistrationHelper ?? throw new ArgumentNullException(nameof(dataFilerRegistrationHelper));
        }

        public void SetCredentials(string clientId, string secret)
        {
            _credentials = new ClientSecret(clientId, secret);
        }

        public ISystemPulseReporter GetSystemPulseReporter()
        {
            return CreateSystemPulseReporter(_monitoringUrls);
        }

        public ISystemPulseReporter GetSystemPulseReporter(string monitoringUrls)
        {
            // Empty parts are dropped here, and each remaining part becomes its own details item.
            // A null string throws at Split.
            string[] urls = monitoringUrls.Split(MonitoringConstants.UrlDelimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            List<SystemPulseUrlAndRegistrationDetails> urlsAndDetails = new List<SystemPulseUrlAndRegistrationDetails>();

            foreach (string url in urls)
            {
                urlsAndDetails.Add(new SystemPulseUrlAndRegistrationDetails(url));
            }

            return CreateSystemPulseReporter(urlsAndDetails);
        }

        /// <summary>
        /// Each string becomes one details item. A string that itself contains delimiters is still
        /// split later during creation, and a null collection throws in the loop.
        /// </summary>
        public ISystemPulseReporter GetSystemPulseReporter(IReadOnlyCollection<string> monitoringUrls)
        {
            List<SystemPulseUrlAndRegistrationDetails> urlsAndDetails = new List<SystemPulseUrlAndRegistrationDetails>();

            foreach (string url in monitoringUrls)
            {
                urlsAndDetails.Add(new SystemPulseUrlAndRegistrationDetails(url));
            }

            return CreateSystemPulseReporter(urlsAndDetails);
        }

        public ISystemPulseReporter GetSystemPulseReporter(SystemPulseUrlAndRegistrationDetails monitoringUrl)
        {
            // Wraps the single item in a one-element array. A null item is kept and throws when
            // its Url is read during creation.
            IReadOnlyCollection<SystemPulseUrlAndRegistrationDetails> urlAndDetails = new SystemPulseUrlAndRegistrationDetails[] { monitoringUrl };
            return GetSystemPulseReporter(urlAndDetails);
        }

        public ISystemPulseReporter GetSystemPulseReporter(IReadOnlyCollection<SystemPulseUrlAndRegistrationDetails> monitoringUrls)
        {
            return CreateSystemPulseReporter(monitoringUrls);
        }

        /// <summary>
        /// Only each item's Url is read, so the other registration details play no part in which
        /// connections are made. A null or empty collection yields a reporter with no connections,
        /// whose IsConfigured is false.
        /// </summary>
        private ISystemPulseReporter CreateSystemPulseReporter(IReadOnlyCollection<SystemPulseUrlAndRegistrationDetails> monitoringUrls)
        {
            List<string> urls = new List<string>();

            if (monitoringUrls != null &&
                monitoringUrls.Count > 0)
            {
                foreach (SystemPulseUrlAndRegistrationDetails urlStuff in monitoringUrls)
                {
                    // Splitting with StringSplitOptions.None keeps empty and whitespace parts in
                    // urls. They are filtered below, but they still reach the reporter's
                    // MonitoringUrls.
                    urls.AddRange(urlStuff.Url.Split(MonitoringConstants.UrlDelimiter.ToCharArray(), StringSplitOptions.None));
                }
            }

            // Keys compare case-insensitively and ordinally, so " Server1" and "server1 " trim to
            // matching keys and share one ambassador, keyed by the first spelling seen.
            var connections = new Dictionary<string, IDataFilerAmbassador>(StringComparer.OrdinalIgnoreCase);

            foreach (string url in urls)
            {
                string trimmedUrl = url.Trim();

                if (!string.IsNullOrEmpty(trimmedUrl) &&
                    !connections.ContainsKey(trimmedUrl))
                {
                    var ambassador = _dataFilerAmbassadorFactory.CreateAmbassador(trimmedUrl, DataFilingMode.WindowsDataProvider, 30);
                    // Credentials fall back to ClientSecret.Empty when SetCredentials has not been
                    // called.
                    ambassador.Credentials = _credentials ?? ClientSecret.Empty;
                    connections.Add(trimmedUrl, ambassador);
                }
            }

            DataFilerConnectionManager dataFilerConnectionManager = new DataFilerConnectionManager(connections);

            return new SystemPulseReporter(urls, _timeProvider, dataFilerConnectionManager, _options);
        }
    }
}
