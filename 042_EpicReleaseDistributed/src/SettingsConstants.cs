/*
 * Names of JSON settings files, one constant each; as const values they are copied into each
 * calling assembly when it is compiled.
 */
namespace Epic.Release.Distributed
{
    internal class SettingsConstants
    {
        public const string CheckInStats = "CheckInStats.json";
        public const string DistributedRestartManager = "RestartManagerSettings.json";
        public const string DistributedRuntimeSettings = "RuntimeSettings.json";
        public const string ImageInfo = "ImageInfo.json";
        public const string ServerKnownHostname = "ServerKnownHostname.json";
        public const string CollectorSettings = "CollectorSettings.json";
        public const string OpenTelemetryLogging = "OpenTelemetryLogging.json";
    }
}
