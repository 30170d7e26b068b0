using DorroRio.Printing.Deployment.Configuration;
using DorroRio.Printing.Deployment.Configuration.EpicPrintService;
using Epic.Release.Diagnostics;
using System.Xml.Serialization;

namespace DorroRio.Printing.Deployment.PrintConfigFile
{
   /// <summary>
   /// Encapsulates the logic to deploy the custom configuration to a print components configuraiton file of type ".config.xml"
   /// </summary>
   public class EPSEPS2018PrintConfigFile : EPSEPSPrintConfigFile
   {
      #region ConstAndStatic

      /// <summary>
      /// This type inherits MergeConfigurations unchanged from EPSEPSPrintConfigFile.
      /// </summary>
      public const string ConfigType = "EPS-EPS2018";

      #endregion

      #region Properties (3)

      /// <summary>
      /// Gets a string identifier for the type of print components that this class deploys configurations for
      /// </summary>
      public override string SupportedType
      {
         get { return ConfigType; }
      }

      /// <summary>
      /// Gets the name of the config file targeted.
      /// </summary>
      /// <returns></returns>
      public override string ConfigFileName
      {
         // This is the host config file, not the EpicPrintService.config.xml of the base class.
         // The merged sections match the base class; the file and the XML overrides differ.
         get { return "EpicPrintServiceHost.config.xml"; }
      }

      /// <summary>
      /// Gets the EPS config overrides
      /// </summary>
      protected override XmlAttributeOverrides EPSConfigOverride
      {
         /// <summary>
         /// This XmlAttributeOverrides handles the xml elements under "EventManager" node 
         /// for EPS 8.4 config file EpicPrintServiceHost.config.Init.xml
         /// </summary>
         get { return PrintConfigurationHelper.CreateEpsConfigFile84Override(); }
      }

      #endregion Properties
   }
}
