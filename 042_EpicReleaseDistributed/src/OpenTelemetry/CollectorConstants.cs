/*
 * Holds the fixed names, intervals and command-line switches shared by the telemetry collector and
 * agent code. The two token intervals work as a pair: a run every 5 minutes checks whether the
 * current token is still valid, while 720 minutes, or 12 hours, sets how often the token is
 * regenerated.
 */
namespace Epic.Release.Distributed.OpenTelemetry
{
    public static class CollectorConstants
    {
        public const string MonitoringCollectorServiceName = "EpicOpenTelemetryCollector";
        public const string MonitoringAgentServiceName = "EpicTelemetryAgent";
        /// <summary>
        /// The agent service name equals this executable name without its .exe extension.
        /// </summary>
        public const string MonitoringAgentExecutableName = "EpicTelemetryAgent.exe";

        /// <summary>
        /// A dotted key that joins a section name and its gateway collector entry.
        /// </summary>
        public const string GatewayCollectorAppSettingJsonToken = "CollectorConfigurationParameters.GatewayCollector";

        // The interval at which the access token is to be generated/refreshed
        public const int AccessTokenRetrievalIntervalInMinutes = 720;

        // The interval of program run, which then will check if the current
        // token is still valid and regenerate if needed.
        public const int AccessTokenRetrievalRunIntervalInMinutes = 5;

        public const string AccessTokenFileName = "metrics_cloud.token";
        public const string TokensDirectoryName = "allowed_tokens";

        /// <summary>
        /// /F is a prefix of /FR, so code that parses these switches must compare whole tokens
        /// rather than prefixes.
        /// </summary>
        public const string InstallArgument = "/I";
        public const string UpdateAppSettingsArgument = "/UAS";
        public const string ForceRestartArgument = "/FR";
        public const string MemoryHardLimitArgument = "/MLHL";
        public const string ForceArgument = "/F";
        public const string GatewayCollectorArgument = "/GC";
        public const string MetricsExportEndpointArgument = "/MEE";
        public const string ClearMetricsExportEndpointArgument = "/CMEE";
        public const string ExportMetricsLocallyArgument = "/EML";
        public const string PortNumberArgument = "/PN";
        public const string UninstallArgument = "/U";
        public const string TlsCertificateFilePathArgument = "/TLCF";
        public const string TlsKeyFilePathArgument = "/TLKF";
    }
}
