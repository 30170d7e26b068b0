/*
 * Provides a cmdlet that starts the named IIS application pools and can be told to tolerate names
 * that do not exist.
 */
using Epic.Release.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    [Cmdlet(VerbsLifecycle.Start, CmdletNoun, RemotingCapability = RemotingCapability.SupportedByCommand)]
    public class StartECSMIisApplicationPoolCommand : Cmdlet
    {
        private const string CmdletNoun = "ECSMIisApplicationPool";
        private const string CmdletVerb = VerbsLifecycle.Start;

        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;

        [ValidateNotNullOrEmpty()]
        [Parameter(Mandatory = true, Position = 0)]
        public string[] Name { get; set; }

        [Parameter]
        public SwitchParameter IgnoreMissing { get; set; }

        /// <summary>
        /// All work happens once in BeginProcessing, with the full Name array passed to one Start
        /// call inside the observer's scope.
        /// </summary>
        protected override void BeginProcessing()
        {
            var operations = GetApplicationPoolOperations();

            using (new CmdletObserver(this, operations))
            {
                operations.Start(Name);
            }
        }

        private IApplicationPoolOperations GetApplicationPoolOperations()
        {
            // IgnoreMissing is copied onto the operations object before Start runs, so the setting
            // applies to every name passed.
            return new ApplicationPoolOperations {
                IgnoreMissingApplicationPools = IgnoreMissing
            };
        }
    }
}
