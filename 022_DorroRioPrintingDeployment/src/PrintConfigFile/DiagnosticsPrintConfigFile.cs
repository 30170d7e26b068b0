using DorroRio.Printing.Deployment.Configuration.Diagnostics;
using Epic.Release.Diagnostics;
namespace DorroRio.Printing.Deployment.PrintConfigFile
{

   /// <summary>
   /// Encapuslates the logic to deploy the custom configuration to a print components configuraiton file of type ".config.xml"
   /// </summary>
   public class DiagnosticsPrintConfigFile : PrintConfigFileBase<DiagnosticsConfig>
   {
      #region ConstAndStatic

      /// <summary>
      /// MergeConfigurations copies resource values into the installed object and returns that same
      /// object. Diagnostics members it does not list keep their local values.
      /// </summary>
      public const string ConfigType = "Diagnostics";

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
      public override string ConfigFileName { get { return "Diagnostics.config"; } }

      #endregion

      #region Methods (1)

      // Protected Methods (1) 

      /// <summary>
      /// Merge the contents of two configuration sections.
      /// </summary>
      /// <param name="baseConfig">The configuration that is currently deployed to the local machine.</param>
      /// <param name="resourceConfig">The configuration that will be deployed to the local machine.</param>
      /// <returns>The merged configuration data, that is configured with given settings plus any new configuration options.</returns>
      protected override DiagnosticsConfig MergeConfigurations(DiagnosticsConfig baseConfig, DiagnosticsConfig resourceConfig)
      {
         // Diagnostics.config not set up for tenancy - conflicts with EPS customizations
         baseConfig.Diagnostics.CustomTraceSettings = resourceConfig.Diagnostics.CustomTraceSettings; // it's worth note that custom trace settings can't be library-specific until the schema supports it, for tenancy.
         // These members are assigned whole, so the resource value replaces the installed one in
         // full, including any nested values set locally.
         baseConfig.Diagnostics.EncryptFiles = resourceConfig.Diagnostics.EncryptFiles;
         baseConfig.Diagnostics.MessageLoggingByServiceExecutionTime = resourceConfig.Diagnostics.MessageLoggingByServiceExecutionTime;
         baseConfig.Diagnostics.Messages = resourceConfig.Diagnostics.Messages;
         baseConfig.Diagnostics.MessageTracking = resourceConfig.Diagnostics.MessageTracking;
         baseConfig.Diagnostics.NetworkTracing = resourceConfig.Diagnostics.NetworkTracing;
         baseConfig.Diagnostics.PauseSystemIfDiskError = resourceConfig.Diagnostics.PauseSystemIfDiskError;
         baseConfig.Diagnostics.SystemMonitoring = resourceConfig.Diagnostics.SystemMonitoring;

         // Nested members in TraceFiles
         baseConfig.Diagnostics.TraceFiles.Directory = resourceConfig.Diagnostics.TraceFiles.Directory;
         // TraceFiles is copied member by member instead of as one object, so any TraceFiles
         // member not listed keeps its installed value. The resource must contain TraceFiles,
         // CleanOldTraceFiles and MaxDirectorySize, or these lines throw NullReferenceException.
         baseConfig.Diagnostics.TraceFiles.MaxFileSize = resourceConfig.Diagnostics.TraceFiles.MaxFileSize;
         baseConfig.Diagnostics.TraceFiles.MinPartitionSize = resourceConfig.Diagnostics.TraceFiles.MinPartitionSize;
         baseConfig.Diagnostics.TraceFiles.TotalDaysToSave = resourceConfig.Diagnostics.TraceFiles.TotalDaysToSave;

         // Nested members in TraceFiles>CleanOldTraceFiles
         baseConfig.Diagnostics.TraceFiles.CleanOldTraceFiles.Enabled = resourceConfig.Diagnostics.TraceFiles.CleanOldTraceFiles.Enabled;
         baseConfig.Diagnostics.TraceFiles.CleanOldTraceFiles.OlderThanDays = resourceConfig.Diagnostics.TraceFiles.CleanOldTraceFiles.OlderThanDays;
         baseConfig.Diagnostics.TraceFiles.CleanOldTraceFiles.ApplyToIis = resourceConfig.Diagnostics.TraceFiles.CleanOldTraceFiles.ApplyToIis;

         // Nested members in TraceFiles>MaxDirectorySize  
         baseConfig.Diagnostics.TraceFiles.MaxDirectorySize.Enabled = resourceConfig.Diagnostics.TraceFiles.MaxDirectorySize.Enabled;
         baseConfig.Diagnostics.TraceFiles.MaxDirectorySize.ApplyToIis = resourceConfig.Diagnostics.TraceFiles.MaxDirectorySize.ApplyToIis;
         baseConfig.Diagnostics.TraceFiles.MaxDirectorySize.Value = resourceConfig.Diagnostics.TraceFiles.MaxDirectorySize.Value;

         baseConfig.Diagnostics.TraceLevel = resourceConfig.Diagnostics.TraceLevel;
         baseConfig.Diagnostics.WebValidation = resourceConfig.Diagnostics.WebValidation;

         // The returned object is baseConfig itself, changed in place, not a copy.
         return baseConfig;
      }

      #endregion Methods
   }
}
