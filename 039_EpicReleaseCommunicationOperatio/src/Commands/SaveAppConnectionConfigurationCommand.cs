using System.IO;
using System.Management.Automation;
using DorroRio.Models;
using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Security;

namespace Epic.Release.Communication.OperationalDatabase.Commands
{
    /// <summary>
    /// Saves AppConnection.config configuration
    /// </summary>
    [Cmdlet(VerbsData.Save, "AppConnectionConfiguration", RemotingCapability = RemotingCapability.PowerShell)]
    public class SaveAppConnectionConfigurationCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletAlias = "svappconconfig";
        private const string CmdletNoun = "AppConnectionConfiguration";

        /// <summary>
        /// A convenient constant to call this cmdlet with
        /// </summary>
        public const string Cmdlet = VerbsData.Save + "-" + CmdletNoun;
        
        /// <summary>
        /// Path to write the configuration file out to
        /// </summary>
        [Parameter(Position = 0, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string[] Path { get; set; }

        /// <summary>
        /// The Environment.config directories to include in this application configuration
        /// </summary>
        [Parameter]
        public string[] EnvironmentDirectories { get; set; }

        /// <summary>
        /// An override for the WorkstationId
        /// </summary>
        [Parameter]
        public string WorkstationId { get; set; }

        /// <summary>
        /// An override for the UseComputerName flag.
        /// 
        /// If this is true, then WorkstationId will be treated as the Computer Name by default.
        /// </summary>
        [Parameter]
        public SwitchParameter UseComputerName { get; set; }

        /// <summary>
        /// Whether or not to overwrite certain parameters of the config file if it already exists.
        /// 
        /// Unspecified parameters will not be overwritten.
        /// </summary>
        [Parameter]
        public SwitchParameter Overwrite { get; set; }

        /// <summary>
        /// Main cmdlet function
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            foreach (var filePath in Path)
            {
                var configFile = new ApplicationConfigFile(filePath);


                // The defaults below apply only when the file is new. An existing file keeps its
                // loaded values unless Overwrite changes them.
                if (!File.Exists(filePath))
                {
                    WriteVerbose($"Deploying new AppConnection.config file: {filePath}");
                    configFile.WorkstationId = "ECFSERVICE";
                    configFile.UseComputerName = false;
                    configFile.UseServerDiscovery = false;
                    configFile.UseSCPServer = false;
                    configFile.EnvironmentDirectories.Add(System.IO.Path.GetDirectoryName(filePath));
                }
                else
                {
                    WriteVerbose($"Found and updating the existing file: {filePath}");
                    configFile.Load();
                }

                // Without Overwrite, loaded values are left as they are. With it, a blank
                // WorkstationId keeps the current one, while UseComputerName is always set to the
                // switch, which is false when the switch is omitted.
                if (Overwrite)
                {
                    if (!string.IsNullOrWhiteSpace(WorkstationId))
                    {
                        configFile.WorkstationId = WorkstationId;
                    }

                    configFile.UseComputerName = UseComputerName;
                }

                // When EnvironmentDirectories is given, the directory list is rebuilt from it alone.
                // If the parameter is null, the current list is kept. Duplicate entries are skipped.
                if (EnvironmentDirectories != null)
                {
                    configFile.EnvironmentDirectories.Clear();
                    foreach (var directory in EnvironmentDirectories)
                    {
                        if (!configFile.EnvironmentDirectories.Contains(directory))
                        {
                            configFile.EnvironmentDirectories.Add(directory);
                        }
                    }
                }
                
                // Each path is saved on its own, so one call can write several config files with
                // the same settings.
                configFile.Save();

            }
        }

        /// <summary>
        /// Called when this module is imported
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
