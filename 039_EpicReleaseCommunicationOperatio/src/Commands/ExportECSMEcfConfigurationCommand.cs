using System;
using System.Collections.Generic;
using System.IO;
using System.Management.Automation;
using System.Security;
using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Communication.OperationalDatabase.Commands
{
  /// <summary>
  /// Exports OperationalDatabase environments to ECF configurations in a file
  /// </summary>
  [Cmdlet(VerbsData.Export, "ECSMECFConfiguration", SupportsShouldProcess = true, RemotingCapability = RemotingCapability.PowerShell)]
  public class ExportECSMEcfConfigurationCommand : Cmdlet, IModuleAssemblyInitializer 
  {
    /// <summary>
    /// Alias for this cmdlet
    /// </summary>
    private const string CmdletAlias = "epecfcon";

    /// <summary>
    /// The noun of the cmdlet
    /// </summary>
    private const string CmdletNoun = "ECSMECFConfiguration";

    /// <summary>
    /// To Ease building of Epic powershell commands
    /// </summary>
    public const string Cmdlet = VerbsData.Export + "-" + CmdletNoun;
    
    /// <summary>
    /// ECSM Environment configurations to be exported
    /// </summary>
    [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
    [ValidateNotNull]
    [Alias("Configuration")]
    [OdbEnvironmentTransformation(IsArray = true)]
    public OdbEnvironment[] EnvironmentConfiguration { get; set; }
    
    /// <summary>
    /// Path to write the compatibility file out to
    /// </summary>
    [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
    [ValidateNotNullOrEmpty]
    [Alias("EnvConfigFilePath")]
    public string[] Path { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether or not to overwrite an existing ECF Environment Configuration file.
    /// </summary>
    [Parameter(ValueFromPipelineByPropertyName = true)]
    [Alias("RemoveExisting")]
    public SwitchParameter Overwrite { get; set; }

    /// <summary>
    /// Perform this cmdlet's operation
    /// </summary>
    protected sealed override void ProcessRecord()
    {
      // Same as EnvironmentConfiguration, but we can add or remove entries from it without affecting the
      // parameter passed in by the user. Not really important unless the user passes an array to this cmdlet
      // repeatedly over multiple loop iterations but we're being safe for now.
      var environments = new List<OdbEnvironment>(EnvironmentConfiguration);

      // Each entry is logged by its Id, so a null element in the array would throw here, before
      // any file is touched.
      WriteDebug("Environments to add: " + string.Join(", ", environments.ConvertAll(s => s.Id)));
      WriteDebug("Path: " + string.Join(", ", Path));
      WriteDebug(String.Format("Overwrite: {0}", Overwrite));

      // This flag is shared across all paths and passed by ref, so a value set for one path
      // carries over to the later ones.
      bool simulation = false;
      foreach (string filepath in Path)
      {
        try
        {
          // Deletion happens before the presence check below, so with Overwrite the check finds no
          // file and the environments are written fresh.
          if (Overwrite)
          {
            if (File.Exists(filepath))
            {
              if (ShouldProcess("Storing ECF Configuration to " + filepath, "The file exists and will be deleted. Continue?", "Storing ECF Configuration") == false)
              {
                // User aborted, no sense executing it for all other files
                break;
              }
              WriteVerbose("Deleting " + filepath + " because the overwrite flag is specified");
              string errorMessage;
              // A failed delete only raises a warning. The merge below then runs against whatever
              // file is still there.
              if (!FileSystemOperations.RobustDeleteFile(filepath, out errorMessage))
              {
                WriteWarning("Could not verify deletion " + filepath + " due to error:\r\n" + errorMessage);
              }
            }
          }

          // Check to see if our file already exists, and if so whether or not it already has the specified environments in it.
          // If there's no need to do additional work (the file exists and has all the specified environment configurations in it)
          // then we're done with this path and can continue to the next one. Can't just return like most special cases that this would be a part of.
          Dictionary<string, string> environmentMissingKeys;
          if (File.Exists(filepath) && OdbEnvironment.ValidateEnvironmentsExist(filepath, environments, out environmentMissingKeys))
          {
            WriteVerbose("The specified environments are already present in the file " + filepath + ". No change is needed.");
            continue;
          }

          var directory = System.IO.Path.GetDirectoryName(filepath);
          // CreateDirectory does nothing if the directory already exists, so repeated runs do not
          // fail here.
          Directory.CreateDirectory(directory);

          // Declining this prompt skips the write for this path only; the loop goes on to the next
          // path.
          if (PowerShellHelper.ShouldProcessOrSimulate(this, "Storing ECF Configuration to " + filepath, "Store specified environments?", "Storing ECF Configuration", out simulation))
          {
          if (!simulation)
            {
              // We passed our checks up above and can now attempt to write to the file.
              OdbEnvironment.MergeEnvironments(filepath, environments);
            }
            WriteVerbose("The specified environments were successfully merged into the file " + filepath);
          }
        }
        catch (Exception ex)
        {
          // A failure on one path is reported as a non-terminating error and the remaining paths
          // are still processed.
          WriteError(PowerShellHelper.Translate(Knowledgebase.ExportingEcfConfigFailed(filepath, ex, this)));
        }
      }
    }

    void IModuleAssemblyInitializer.OnImport()
    {
      // The alias is registered when the module is imported, so it exists before the cmdlet is
      // first called.
      PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
    }
  }
}
