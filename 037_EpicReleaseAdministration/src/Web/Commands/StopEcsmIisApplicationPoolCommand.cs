/*
 * Provides a cmdlet that stops the named IIS application pools and can be told to tolerate missing
 * names and to turn a failed stop into a warning.
 */
using Epic.Release.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    [Cmdlet(VerbsLifecycle.Stop, CmdletNoun, RemotingCapability = RemotingCapability.SupportedByCommand)]
    public class StopECSMIisApplicationPoolCommand : Cmdlet
    {
        private const string CmdletNoun = "ECSMIisApplicationPool";
        private const string CmdletVerb = VerbsLifecycle.Stop;

        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        /// Unlike the start and restart cmdlets, Name has no Position, so it must be given by name.
        /// </summary>
        [ValidateNotNullOrEmpty()]
        [Parameter(Mandatory = true)]
        public string[] Name { get; set; }

        [Parameter]
        public SwitchParameter IgnoreMissing { get; set; }

        [Parameter]
        public SwitchParameter WarningIfUnableToStop { get; set; }

        protected override void BeginProcessing()
        {
            var operations = GetApplicationPoolOperations();

            using (new CmdletObserver(this, operations))
            {
                // WarningIfUnableToStop is passed straight to Stop together with the whole Name
                // array, and IgnoreMissing was already set on the operations object.
                operations.Stop(Name, WarningIfUnableToStop);
            }
        }

        private IApplicationPoolOperations GetApplicationPoolOperations()
        {
            return new ApplicationPoolOperations {
                IgnoreMissingApplicationPools = IgnoreMissing
            };
        }
    }
}
