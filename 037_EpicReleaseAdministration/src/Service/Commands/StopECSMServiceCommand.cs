using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Administration.Service.Commands
{
    /// <summary>
    /// Stops the specified service
    /// </summary>
    [Cmdlet(VerbsLifecycle.Stop, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class StopECSMServiceCommand : ECSMServiceCommandBase
    {
#pragma warning disable 1591
        private const string CmdLetVerb = VerbsLifecycle.Stop;
        /// <summary>
        /// The noun comes from the base class, so the name follows it; "new" hides the base
        /// CmdletName.
        /// </summary>
        public new const string CmdletName = CmdLetVerb + "-" + CmdletNoun;
#pragma warning restore 1591

        /// <summary>
        /// The desired status of the service when the command is complete
        /// </summary>
        protected override ServiceControllerStatus? DesiredStatus
        {
            get { return ServiceControllerStatus.Stopped; }
        }

        /// <summary>
        /// The past participle for the command.  For instance, for the StopService command,
        /// it should be "Stopped"
        /// </summary>
        protected override string ServiceCommandVerb { get { return "Stopped"; } }

        protected override void CommandService(IExtendedServiceController service)
        {
            // Only sends the stop request; the state the command is measured against is the
            // Stopped value from DesiredStatus.
            service.Stop();
        }

        /// <summary>
        /// If the service doesn't exist then that means it is stopped, so we want to let
        /// that pass.
        /// </summary>
        protected override bool IsMissingServiceOkay
        {
            // Returning true lets a stop against an uninstalled service succeed, because a missing
            // service already meets the Stopped goal.
            get { return true; }
        }

        protected override ErrorData GetTimeoutError(string serviceName, string machineName, int seconds, System.Exception timeoutException)
        {
            // Turns a wait timeout into the stop-specific knowledgebase error.
            return Knowledgebase.GetStopServiceTimedOut(serviceName, machineName, WaitSeconds, timeoutException, this);
        }
    }
}
