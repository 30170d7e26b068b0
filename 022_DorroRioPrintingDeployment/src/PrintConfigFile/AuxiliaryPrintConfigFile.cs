/*
 * Handles the auxiliary print services config file. The base class loads the local file, and this
 * merge copies only the listed settings from the incoming config onto the local object, keeping
 * every other local setting.
 */
using DorroRio.Printing.Deployment.Configuration.Auxiliary;

namespace DorroRio.Printing.Deployment.PrintConfigFile
{
    public class AuxiliaryPrintConfigFile : PrintConfigFileBase<AuxiliarySettings>
    {
        public const string ConfigType = "Auxiliary";

        public override string SupportedType => ConfigType;

        public override string ConfigFileName => "EpicAuxiliaryPrintServices.config.xml";

        /// <summary>
        /// Replaces email, health and host settings as whole objects but only selected load
        /// balancer fields; both configs need non-null LoadBalancer and PeerWatch.
        /// </summary>
        protected override AuxiliarySettings MergeConfigurations(AuxiliarySettings configLocal, AuxiliarySettings configToSave)
        {
            configLocal.DebugPath = configToSave.DebugPath;
            configLocal.EmailSettings = configToSave.EmailSettings;
            configLocal.EpicVersion = configToSave.EpicVersion;
            configLocal.HostNames = configToSave.HostNames;
            configLocal.LoadBalancer.IncomingDirectories = configToSave.LoadBalancer.IncomingDirectories;
            configLocal.LoadBalancer.ListeningPort = configToSave.LoadBalancer.ListeningPort;
            configLocal.LoadBalancer.RoutingBias = configToSave.LoadBalancer.RoutingBias;
            configLocal.LoadBalancer.PeerWatch.PeerWatchPort = configToSave.LoadBalancer.PeerWatch.PeerWatchPort;
            configLocal.HealthSettings = configToSave.HealthSettings;
            return configLocal;
        }
    }
}
