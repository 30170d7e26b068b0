using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    /// <summary>
    /// Returns a new IIS application installer object with the supplied settings.
    /// </summary>
    [Cmdlet(VerbsCommon.New, MonikerApplicationNoun, RemotingCapability = RemotingCapability.SupportedByCommand)]
    [OutputType(typeof(MonikerIisApplicationInstaller))]
    public sealed class NewECSMMonikerIisAppInstallerCommand : Cmdlet, IModuleAssemblyInitializer
    {
        public const string CommandName = VerbsCommon.New + "-" + MonikerApplicationNoun;

        /// <summary>
        /// Name of this Cmdlet sans verb
        /// </summary>
        private const string MonikerApplicationNoun = "ECSMMonikerIisAppInstaller";

        /// <summary>
        /// Unique alias specific to this Cmdlet
        /// </summary>
        private const string CommandAlias = "nemkrinst";

        /// <summary>
        /// The name of the website to install the base and Moniker application in.
        /// </summary>
        [Alias("SiteName")]
        [Parameter(
             Mandatory = true,
             Position = 0,
             ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty()]
        public string WebsiteName { get; set; }

        /// <summary>
        /// The device-specific Moniker application to install. Typically "Login", "Hyperspace", or "Hyperdrive".
        /// </summary>
        [Alias("MonikerApplicationPath")]
        [Parameter(
             Mandatory = true,
             Position = 1,
             ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty()]
        public string MonikerPath { get; set; }

        /// <summary>
        /// The base application that the Moniker application echoes. Typically 'EMR'.
        /// </summary>
        [Alias("BaseApplicationPath")]
        [Parameter(
           Position = 2,
           ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty()]
        public string BasePath { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter IgnorePhysicalPathAndAppPoolDifferences { get; set; }

        /// <summary>
        /// Runs once per pipeline record, because the parameters bind by property name. Each input
        /// object yields its own installer.
        /// </summary>
        protected override void ProcessRecord()
        {
            var installer = new MonikerIisApplicationInstaller();

            // The error observer encloses the cmdlet observer. HasError is therefore read only
            // after every setting has been applied and the inner scope has closed.
            using (var errorObserver = new ErrorObserver(installer))
            {
                using (new CmdletObserver(this, installer))
                {
                    installer.WebsiteName = WebsiteName;
                    installer.MonikerApplicationPath = MonikerPath;
                    // BasePath is optional. When it is omitted, null is passed through unchanged.
                    installer.BaseApplicationPath = BasePath;

                    // Assigned only when the switch is present. Otherwise the installer's own
                    // value is left as it is.
                    if (IgnorePhysicalPathAndAppPoolDifferences)
                    {
                        installer.IgnorePhysicalPathAndAppPoolDifferences = true;
                    }
                }

                // If any error was reported while the settings were applied, nothing reaches the
                // pipeline. A partly configured installer is never passed on.
                if (errorObserver.HasError)
                {
                    return;
                }

                WriteObject(installer);
            }
        }

        /// <summary>
        /// Registers the short alias on module import, so either name invokes this command.
        /// </summary>
        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(CommandAlias, CommandName);
        }
    }
}
