using DorroRio.Printing.Deployment.Configuration.SystemPulse;
using Epic.Release.Diagnostics;
namespace DorroRio.Printing.Deployment.PrintConfigFile
{
   /// <summary>
   /// Encapsulates the logic to deploy the custom configuration to a print components configuration file of type ".config.xml"
   /// </summary>
   public class SystemPulsePrintConfigFile : PrintConfigFileBase<SystemPulseConfig>
   {
      #region ConstAndStatic

      /// <summary>
      /// Only one value from the resource is merged; all other SystemPulse settings keep their
      /// installed values.
      /// </summary>
      public const string ConfigType = "SystemPulse";

      #endregion

      #region Properties (3)

      /// <summary>
      /// Gets the name of the config file targeted.
      /// </summary>
      /// <returns></returns>
      public override string ConfigFileName { get { return "SystemPulse.config.xml"; } }

      /// <summary>
      /// Gets a string identifier for the type of print components that this class deploys configurations for
      /// </summary>
      public override string SupportedType { get { return ConfigType; } }

      #endregion

      #region Methods (1)

      // Protected Methods (1) 

      /// <summary>
      /// Merge the contents of two configuration sections.
      /// </summary>
      /// <param name="baseConfig">The configuration above that will be applied to the configToSave</param>
      /// <param name="configToSave">The configuration to be saved.</param>
      /// <returns>The merged configuration data, that is configured with given settings plus any new configuration options.</returns>
      protected override SystemPulseConfig MergeConfigurations(SystemPulseConfig baseConfig, SystemPulseConfig configToSave)
      {
         // The value is copied from configToSave into baseConfig, and baseConfig is what is
         // returned. settingsObject and CheckServiceHost must be non-null in both.
         baseConfig.settingsObject.CheckServiceHost.Url = configToSave.settingsObject.CheckServiceHost.Url;
         return baseConfig;
      }
   }
   #endregion Methods
}
