using DorroRio.Printing.Deployment.Configuration.EventManager;
using Epic.Release.Diagnostics;
namespace DorroRio.Printing.Deployment.PrintConfigFile
{

   /// <summary>
   /// Encapsulates the logic to deploy the custom configuration to a print components configuration file of type ".config.xml"
   /// </summary>
   public class EventManagerBCAPrintConfigFile : PrintConfigFileBase<EventManagerConfig>
   {
      #region ConstAndStatic

      /// <summary>
      /// Same file name as EventManagerEPSPrintConfigFile, but this merge returns baseConfig
      /// untouched. Under this type the resource never changes EventManager.config.xml.
      /// </summary>
      public const string ConfigType = "EventManager-BcaPC";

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

      #region Methods


      /// <summary>
      /// Merge the contents of two configuration sections.
      /// </summary>
      /// <param name="baseConfig">The configuration that is currently deployed to the local machine.</param>
      /// <param name="resourceConfig">The configuration that will be deployed to the local machine.</param>
      /// <returns>The merged configuration data, that is configured with given settings plus any new configuration options.</returns>
      protected override EventManagerConfig MergeConfigurations(EventManagerConfig baseConfig, EventManagerConfig resourceConfig)
      {
         // Configuration required by PrintConfigurationVB.dll is found in the credentials.config file.
         return baseConfig;
      }

      #endregion Methods
   }
}
