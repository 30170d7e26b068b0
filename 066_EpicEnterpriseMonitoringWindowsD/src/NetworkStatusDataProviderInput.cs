/*
 * Holds the settings for network status checks. The defaults are a 100000 ms ping timeout, TCP
 * port 443, 2 failed pings before an outage is reported and 20 ping retries. It also holds the
 * data filer connections and application path. The setters store any value unchanged.
 */
namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using System.Net.NetworkInformation;
    using Epic.EnterpriseMonitoring.ApplicationData;

    /// <summary>
    /// Model class, behaves as a holding structure.
    /// </summary>
    public class NetworkStatusDataProviderInput
    {
        /// <summary>
        /// Milliseconds, as the property name PingTimeoutMS states.
        /// </summary>
        private int _pingTimeoutMS = 100000;
        private int _tcpPort = 443;
        private int _pingFailTimes = 2;
        private int _pingRetryTimes = 20;

        public DataFilerConnectionManager DataFilerConnections { get; set; }

        public string ApplicationPath { get; set; } = string.Empty;

        public int PingTimeoutMS
        {
            get => _pingTimeoutMS;
            set => _pingTimeoutMS = value;
        }

        public int TCPPort
        {
            get => _tcpPort;
            set => _tcpPort = value;
        }

        /// <summary>
        /// ping failures before reporting outage
        /// </summary>
        public int PingFailTimes
        {
            get => _pingFailTimes;
            set => _pingFailTimes = value;
        }

        public int PingRetryTimes
        {
            get => _pingRetryTimes;
            set => _pingRetryTimes = value;
        }
    }
}
