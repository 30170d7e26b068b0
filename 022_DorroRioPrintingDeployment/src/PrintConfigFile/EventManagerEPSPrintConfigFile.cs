using DorroRio.Printing.Deployment.Configuration.EventManager;
using Epic.Release.Diagnostics;


namespace DorroRio.Printing.Deployment.PrintConfigFile
{
    /// <summary>
    /// Encapsulates the logic to deploy the custom configuration to a print components configuration file of type "EventManager.xml"
    /// </summary>
    public class EventManagerEPSPrintConfigFile : PrintConfigFileBase<EventManagerConfig>
    {
        #region ConstAndStatic

        public const string ConfigType = "EventManager-EPS";
        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets a string identifier for the type of print components that this class deploys configurations for
        /// </summary>
        public override string SupportedType { get { return ConfigType; } }

        /// <summary>
        /// Gets the name of the config file targeted.
        /// </summary>
        /// <returns></returns>
        public override string ConfigFileName { get { return "EventManager.config.xml"; } }

        #endregion

        #region Methods (1)

        // Protected Methods (1) 

        /// <summary>
        /// Merge the contents of two configuration sections.
        /// </summary>
        /// <param name="baseConfig">The configuration that is currently deployed to the local machine.</param>
        /// <param name="resourceConfig">The configuration that will be deployed to the local machine.</param>
        /// <returns>The merged configuration data, that is configured with given settings plus any new configuration options.</returns>
        protected override EventManagerConfig MergeConfigurations(EventManagerConfig baseConfig, EventManagerConfig resourceConfig)
        {
            baseConfig.EventManager.Version.ShortVersion = resourceConfig.EventManager.Version.ShortVersion; // We honestly don't know why we do this or need to do this.  It was in the old class.

            // Only the log directory is taken from the resource; other Log members stay as
            // installed. Version, Log, Msmq, JobStatus and PendingJobStatus must exist in both
            // configurations or these assignments throw.
            baseConfig.EventManager.Log.Directory = resourceConfig.EventManager.Log.Directory;

            // The Msmq switch follows the resource here, while EPSEPSPrintConfigFile always forces
            // UseMessageQueuing to false for the print service file.
            baseConfig.EventManager.Msmq.Enable = resourceConfig.EventManager.Msmq.Enable;

            baseConfig.EventManager.JobStatus.Frequency = resourceConfig.EventManager.JobStatus.Frequency;
            baseConfig.EventManager.JobStatus.Timeout = resourceConfig.EventManager.JobStatus.Timeout;
            baseConfig.EventManager.JobStatus.Enable = resourceConfig.EventManager.JobStatus.Enable;

            baseConfig.EventManager.PendingJobStatus.Frequency = resourceConfig.EventManager.PendingJobStatus.Frequency;
            baseConfig.EventManager.PendingJobStatus.Interval = resourceConfig.EventManager.PendingJobStatus.Interval;

            // Debug is copied after the nested sections; anything under EventManager not named
            // here keeps its local value.
            baseConfig.EventManager.Debug = resourceConfig.EventManager.Debug;

            // From Plugin, only the DataFiler attributes and events and the PrintPerformance
            // events come from the resource. Both plugin sections must exist in the resource
            // configuration.
            baseConfig.Plugin.DataFiler.Attributes = resourceConfig.Plugin.DataFiler.Attributes;
            baseConfig.Plugin.DataFiler.Events = resourceConfig.Plugin.DataFiler.Events;
            baseConfig.Plugin.PrintPerformance.Events = resourceConfig.Plugin.PrintPerformance.Events;

            // The returned object is baseConfig, changed in place.
            return baseConfig;
        }
#endregion Methods
   }
}
