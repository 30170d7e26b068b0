/*
 * PowerShell cmdlet that, for each pipeline record, passes Timeout to
 * PdfReactorConfigurationUpdater and runs UpdateConfiguration. Its messages are relayed through a
 * CmdletObserver, and importing the module registers a short alias.
 */
using DorroRio.Printing.Deployment.Configuration.PdfReactor;
using Epic.Release.Automation;
using System.Management.Automation;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Commands
{
    [Cmdlet(VerbsCommon.Set, "PdfReactorSettings", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class SetPdfReactorSettingsCommand : Cmdlet, IModuleAssemblyInitializer
    {
        public const string Cmdlet = "Set-" + CmdletNoun;
        private const string CmdletAlias = "sepdfreactorsettings";
        private const string CmdletNoun = "PdfReactorSettings";

        /// <summary>
        /// The parameter is mandatory, so binding requires a Timeout. The value reaches the updater
        /// unchanged.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public int Timeout { get; set; }

        protected override void ProcessRecord()
        {
            PdfReactorConfigurationUpdater updater = new PdfReactorConfigurationUpdater(Timeout);
            using (new CmdletObserver(this, updater))
            {
                // Runs inside the using block so the observer relays messages only while the
                // update runs.
                updater.UpdateConfiguration();
            }
        }

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
