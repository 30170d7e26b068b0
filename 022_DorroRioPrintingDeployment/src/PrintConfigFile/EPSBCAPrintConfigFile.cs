using DorroRio.Printing.Deployment.Configuration.EpicPrintService;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.PrintConfigFile
{

   /// <summary>
   /// Encapsulates the logic to deploy the custom configuration to a print components configuration file of type ".config.xml"
   /// </summary>
   public class EPSBCAPrintConfigFile : PrintConfigFileBase<PrintServiceConfiguration>
   {
      #region ConstAndStatic

      /// <summary>
      /// MergeConfigurations below returns the installed configuration unchanged and never reads
      /// resourceConfig. Deploying this type keeps every local value, even though
      /// EPSEPSPrintConfigFile targets the same EpicPrintService.config.xml and merges resource
      /// values into it.
      /// </summary>
      public const string ConfigType = "EPS_BcaPC";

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

      // Protected Methods (1) 

      /// <summary>
      /// Merge the contents of two configuration sections.
      /// </summary>
      /// <param name="baseConfig">The configuration that is currently deployed to the local machine.</param>
      /// <param name="resourceConfig">The configuration that will be deployed to the local machine.</param>
      /// <returns>The merged configuration data, that is configured with given settings plus any new configuration options.</returns>
      protected override PrintServiceConfiguration MergeConfigurations(PrintServiceConfiguration baseConfig, PrintServiceConfiguration resourceConfig)
      {
         // Configuration required by PrintConfigurationVB.dll is found in the credentials.config file.
         return baseConfig;
      }

      #endregion Methods
   }
}
