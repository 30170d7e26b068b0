using DorroRio.Printing.Deployment.Configuration;
using DorroRio.Printing.Deployment.Configuration.EpicPrintService;
using Epic.Release.Diagnostics;

using System.Xml.Serialization;


namespace DorroRio.Printing.Deployment.PrintConfigFile
{
   /// <summary>
   /// Encapsulates the logic to deploy the custom configuration to a print components configuration file of type ".config.xml"
   /// </summary>
   public class EPSEPSPrintConfigFile : PrintConfigFileBase<PrintServiceConfiguration>
   {
      #region ConstAndStatic

      /// <summary>
      /// EPSEPS2018PrintConfigFile derives from this type and reuses MergeConfigurations, so
      /// changes to the merge also apply to EpicPrintServiceHost.config.xml.
      /// </summary>
      public const string ConfigType = "EPS-EPS";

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
      public override string ConfigFileName { get { return "EpicPrintService.config.xml"; } }

      #endregion

      #region Methods (1)

      // Protected Methods (2) 

      /// <summary>
      /// Merge the contents of two configuration sections.
      /// </summary>
      /// <param name="baseConfig">The configuration that is currently deployed to the local machine.</param>
      /// <param name="resourceConfig">The configuration that will be deployed to the local machine.</param>
      /// <returns>The merged configuration data, that is configured with given settings plus any new configuration options.</returns>
      protected override PrintServiceConfiguration MergeConfigurations(PrintServiceConfiguration baseConfig, PrintServiceConfiguration resourceConfig)
      {
         // Calls below will stomp certain values from the current config with the values from the file to deploy.
         // Mostly these will changes made to the EPS when updates/patches have been applied.
         // Since this is used for 2016.x and older resource configs, removing Directories
         // information here caused a lot of problems when print was hitting production

         #region Overrides approved by support team

         baseConfig.Directories = resourceConfig.Directories; // Not to be used for input directories, but is approved for everything else
         // From Directories through ThirdPartyOutput, each section is assigned whole, so anything
         // set locally inside it is replaced by the resource. Sections not listed in this method
         // keep their installed values.
         baseConfig.JobQueues = resourceConfig.JobQueues;
         baseConfig.CleanupProcess = resourceConfig.CleanupProcess;
         baseConfig.FaxServers = resourceConfig.FaxServers;
         baseConfig.PainterPluginOverride = resourceConfig.PainterPluginOverride;
         baseConfig.Listeners = resourceConfig.Listeners;
         baseConfig.HealthMonitor = resourceConfig.HealthMonitor;
         baseConfig.JobStatusMonitor = resourceConfig.JobStatusMonitor;
         baseConfig.ThirdPartyOutput = resourceConfig.ThirdPartyOutput;

         // EventManager, Advanced and Blob are merged member by member; their unlisted members
         // stay local. These parent objects must exist in both configurations.
         baseConfig.EventManager.DebugMode = resourceConfig.EventManager.DebugMode;
         baseConfig.EventManager.Enabled = resourceConfig.EventManager.Enabled;
         baseConfig.EventManager.JobStatusFrequency = resourceConfig.EventManager.JobStatusFrequency;
         baseConfig.EventManager.JobStatusMessaging = resourceConfig.EventManager.JobStatusMessaging;
         baseConfig.EventManager.JobStatusTimeout = resourceConfig.EventManager.JobStatusTimeout;
         baseConfig.EventManager.PendingJobStatusRetryExpirationInterval = resourceConfig.EventManager.PendingJobStatusRetryExpirationInterval;
         baseConfig.EventManager.PendingJobStatusRetryFrequency = resourceConfig.EventManager.PendingJobStatusRetryFrequency;
         baseConfig.EventManager.UseMessageQueuing = false; // Should always be false in 2017.1 or the customer will see errors like 'Reporting Service Initialization Failed'
         baseConfig.EventManager.ThirdPartyJobStatusUpdateMode = resourceConfig.EventManager.ThirdPartyJobStatusUpdateMode;

         baseConfig.Advanced.ZipArchiverTool = resourceConfig.Advanced.ZipArchiverTool;
         baseConfig.Advanced.DebugMode = resourceConfig.Advanced.DebugMode;
         baseConfig.Advanced.FileEventBuffer = resourceConfig.Advanced.FileEventBuffer;
         baseConfig.Advanced.PrintAsUser = resourceConfig.Advanced.PrintAsUser;
         // Low and High both come from the resource, so the remote port range is always the
         // resource's own pair and never half local.
         baseConfig.Advanced.RemotePorts.Low = resourceConfig.Advanced.RemotePorts.Low;
         baseConfig.Advanced.RemotePorts.High = resourceConfig.Advanced.RemotePorts.High;
         baseConfig.Advanced.PaintGrayPDFsBW = resourceConfig.Advanced.PaintGrayPDFsBW;
         baseConfig.Advanced.RepairPngImages = resourceConfig.Advanced.RepairPngImages;
         baseConfig.Advanced.DisableXfdfToPdfConversion = resourceConfig.Advanced.DisableXfdfToPdfConversion;
         baseConfig.Advanced.PrintRtfAsPdf = resourceConfig.Advanced.PrintRtfAsPdf;
         baseConfig.Advanced.WorkerProcessesInitialCount = resourceConfig.Advanced.WorkerProcessesInitialCount;
         baseConfig.Advanced.WorkerProcessesMaximumCount = resourceConfig.Advanced.WorkerProcessesMaximumCount;
         // key names reversed on purpose. The administration tool works reverse from all other printing components. This is the best way to handle it for automated resource deployment. Don't change it.
         baseConfig.Advanced.UseOldPdfMergingEngine = resourceConfig.Advanced.UseOldPdfMergingEngine;
         baseConfig.Advanced.UseOldPdfEncryptionEngine = resourceConfig.Advanced.UseOldPdfEncryptionEngine;
         baseConfig.Advanced.UseOldXfdfToPdfConversionEngine = resourceConfig.Advanced.UseOldXfdfToPdfConversionEngine;
         baseConfig.Advanced.UseOldPdfImageConversionEngine = resourceConfig.Advanced.UseOldPdfImageConversionEngine;
         baseConfig.Advanced.UseStandaloneCommunications = resourceConfig.Advanced.UseStandaloneCommunications;
         baseConfig.Advanced.DisableRtfToPdfFontEmbedding = resourceConfig.Advanced.DisableRtfToPdfFontEmbedding;

         baseConfig.Blob.WbsEncryptionKeys = resourceConfig.Blob.WbsEncryptionKeys;
         baseConfig.Blob.MaxRequestSize = resourceConfig.Blob.MaxRequestSize;

         #endregion

         // Returns baseConfig, changed in place; the caller's base object now holds the merged
         // values.
         return baseConfig;
      }

      /// <summary>
      /// Gets the EPS config overrides
      /// </summary>
      protected override XmlAttributeOverrides EPSConfigOverride
      {
         /// <summary>
         /// This XmlAttributeOverrides handles the xml elements under "EventManager" node 
         /// for EPS 8.3 config file EpicPrintServiceHost.config.Init.xml, this file is a variant 
         /// of EpicPrintServiceHost.config.xml  that was created in 8.3
         /// In EPS 8.4 this issuse/bug is now corrected by Epic, and that's handled by EPSEPS2018PrintConfigFile
         /// through CreateEpsConfigFile84Override() 
         /// Similar changes were made to print config file EpicPrintService.config.xml for EPS 2017
         /// EpicPrintService.config.xml used prior to 2017
         /// </summary>
         get { return PrintConfigurationHelper.CreateEpsConfigFilePre84Override(); }
      }

      #endregion Methods
   }
}
