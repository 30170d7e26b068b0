using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Administration.Service.Commands
{
    /// <summary>
    /// Starts the specified service
    /// </summary>
    [Cmdlet(VerbsLifecycle.Start, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class StartECSMServiceCommand : ECSMServiceCommandBase
    {
#pragma warning disable 1591
        private const string CmdletVerb = VerbsLifecycle.Start;
        /// <summary>
        /// The noun comes from the base class, so the name follows it; "new" hides the base
        /// CmdletName.
        /// </summary>
        public new const string CmdletName = CmdletVerb + "-" + CmdletNoun;
#pragma warning restore 1591

        /// <summary>
        /// The desired status of the service when the command is complete
        /// </summary>
        protected override ServiceControllerStatus? DesiredStatus
        {
            get { return ServiceControllerStatus.Running; }
        }

        /// <summary>
        /// The past participle for the command.  For instance, for the StopService command,
        /// it should be "Stopped"
        /// </summary>
        protected override string ServiceCommandVerb { get { return "Started"; } }

        protected override void CommandService(IExtendedServiceController service)
        {
            // Only sends the start request; the state the command is measured against is the
            // Running value from DesiredStatus.
            service.Start();
        }

        protected override ErrorData GetTimeoutError(string serviceName, string machineName, int seconds, System.Exception timeoutException)
        {
            // Turns a wait timeout into the start-specific knowledgebase error.
            return Knowledgebase.GetStartServiceTimedOut(serviceName, machineName, WaitSeconds, timeoutException, this);
        }
    }
}
