using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.Actions.Environments
{
    /// <summary>
    /// Inherits location fields from DistributedFileInfo. The factory resolves them to a folder and
    /// writes FileName there.
    /// </summary>
    public class ClientEnvironmentConfigurationModel : DistributedFileInfo
    {
        public string ClientId { get; set; }
        public string FileName { get; set; }
        public OdbEnvironment[] EnvironmentConfiguration { get; set; }
        /// <summary>
        /// Passed through unchanged to the configuration operation.
        /// </summary>
        public bool Overwrite { get; set; }
        public string DefaultEnvId { get; set; }

        /// <summary>
        /// If true, then the ECF ADS code will consult the appsettings for the ADS
        /// and use that time zone. The ADS code will consult current time. Otherwise,
        /// if false, then the ADS code will consult the time zone in the stored environment
        /// database (if available) and use the ADSWorkdayStart to determine a time zone.
        /// </summary>
        public bool UseClientTimezone { get; set; }
    }
}
