/*
 * Runs the Optimize-EcsmPdfReactorService cmdlet, which takes no parameters. For each record it
 * calls UpdateService on a new PdfReactorServiceUpdater while a CmdletObserver connects the
 * updater to this cmdlet.
 */
using System.Management.Automation;

using DorroRio.Printing.Deployment.Configuration.PdfReactor;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Commands
{
    [Cmdlet(VerbsCommon.Optimize, "EcsmPdfReactorService", 
        RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class ManagePdfReactorServiceCommand : Cmdlet
    {
        public const string CmdletName = VerbsCommon.Optimize + "-" + CmdletNoun;
        private const string CmdletNoun = "EcsmPdfReactorService";

        protected override void ProcessRecord()
        {
            PdfReactorServiceUpdater servicePackageUpdater
                = new PdfReactorServiceUpdater();

            // The observer is disposed when UpdateService returns or throws, so its connection
            // ends with that call.
            using (new CmdletObserver(this, servicePackageUpdater))
            {
                servicePackageUpdater.UpdateService();
            }
        }
    }
}
