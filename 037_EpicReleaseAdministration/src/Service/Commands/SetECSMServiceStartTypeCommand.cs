using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Administration.Service.Commands
{
    /// <summary>
    /// Sets the start type of the specified service
    /// </summary>
    [Cmdlet(VerbsCommon.Set, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class SetEcsmServiceStartTypeCommand : ECSMServiceCommandBase
    {
#pragma warning disable 1591
        private const string CmdletVerb = VerbsCommon.Set;
        private const string CmdletNoun = "ECSMServiceStartType";
        /// <summary>
        /// CmdletName joins the verb and noun with a hyphen, so this reads
        /// "Set-ECSMServiceStartType" and stays in step with the Cmdlet attribute.
        /// </summary>
        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;
#pragma warning restore 1591

        /// <summary>
        /// Gets or sets the start type of the service
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, Mandatory = true)]
        public ServiceStartMode StartType { get; set; }

        /// <summary>
        /// Gets the desired status of the service when the command is complete
        /// </summary>
        protected override ServiceControllerStatus? DesiredStatus
        {
            // Null gives no target status, so running or stopped is left as is and only
            // DesiredStartMode is applied.
            get { return null; }
        }

        /// <summary>
        /// Gets the desired start mode of the service when the command is complete
        /// </summary>
        protected override ServiceStartMode? DesiredStartMode => StartType;

        /// <summary>
        /// Indicates that the we don't want to report anything about this command
        /// </summary>
        protected override string ServiceCommandVerb { get { return null; } }

        /// <summary>
        /// Empty on purpose: this command sends no control request, and the start type is carried
        /// by DesiredStartMode instead.
        /// </summary>
        protected override void CommandService(IExtendedServiceController service)
        {
        }

        /// <summary>
        /// Never asked for: with no DesiredStatus there is no wait that could time out.
        /// </summary>
        protected override ErrorData GetTimeoutError(string serviceName, string machineName, int seconds, System.Exception timeoutException) => null;
    }
}
