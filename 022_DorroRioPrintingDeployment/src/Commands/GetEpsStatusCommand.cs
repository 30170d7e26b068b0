using System.Management.Automation;

using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Cmdlet to retrieve the service status on the specified Epic Printing Service, print queue service and load balancer service.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "EpsStatus", RemotingCapability = RemotingCapability.OwnedByCommand)]
    [OutputType(typeof(EpsServiceStatus))]
    public class GetEpsStatusCommand : Cmdlet, IModuleAssemblyInitializer
    {
        // Cmdlet and Alias
        private const string CmdletAlias = "gepsstatus";
        private const string CmdletNoun = "EpsStatus";

        /// <summary>
        /// Cmdlet name
        /// </summary>
        public const string Cmdlet = VerbsCommon.Get + "-" + CmdletNoun;

        /// <summary>
        /// Mandatory name of epic printing service
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets the service statuses of the specified Epic Printing Service.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Objects with a ServiceName property can be piped in, and each one is queried
            // separately.
            EpsServiceStatusGetter statusGetter = new EpsServiceStatusGetter(ServiceName, new ExtendedServiceControllerFactory());
            using (new CmdletObserver(this, statusGetter))
            {
                EpsServiceStatus status = statusGetter.GetStatus();

                // A null status writes nothing, so that service adds no entry to the output rather
                // than a null.
                if (status != null)
                {
                    WriteObject(status);
                }
            }
        }

        /// <summary>
        /// Creates alias for this cmdlet.
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
