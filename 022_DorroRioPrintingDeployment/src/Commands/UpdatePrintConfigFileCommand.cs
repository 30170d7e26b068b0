/*
 * PowerShell cmdlet Update-PrintConfigFile that uses PrintConfigFileFactory to pick an
 * IPrintConfigFile by ConfigurationType. That file then processes the given XmlDocument against
 * the install path while its messages are relayed to the cmdlet.
 */
using System.Management.Automation;
using DorroRio.Printing.Deployment.PrintConfigFile;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Commands
{
    [Cmdlet(VerbsData.Update, "PrintConfigFile", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class UpdatePrintConfigFileCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletAlias = "udprintcfg";
        private const string CmdletNoun = "PrintConfigFile";
        public const string Cmdlet = "Update-PrintConfigFile";
    
        /// <summary>
        /// Can also be bound as -Configuration; InstallPath likewise accepts -Path.
        /// </summary>
        [Parameter(Mandatory = true)]
        [Alias("Configuration")]
        public System.Xml.XmlDocument ConfigToSave { get; set; }
    
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Path")]
        public string InstallPath { get; set; }
    
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string ConfigurationType { get; set; }

        protected sealed override void ProcessRecord()
        {
            PrintConfigFileFactory factory = new PrintConfigFileFactory();
            // The factory decides which handler serves the type. Exceptions from it or from
            // Process are not caught here.
            IPrintConfigFile configFile = factory.Create(ConfigurationType);

            using (new CmdletObserver(this, configFile))
            {
                configFile.Process(InstallPath, ConfigToSave);
            }
        }

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
