/*
 * Provides a cmdlet that removes the named IIS application pools only when no applications use
 * them; ApplicationPoolOperations does both the check and the removal.
 */
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    [Cmdlet(VerbsCommon.Remove, CmdletNoun, RemotingCapability = RemotingCapability.SupportedByCommand)]
    public class RemoveECSMIisApplicationPoolCommand : Cmdlet
    {
        private const string CmdletNoun = "ECSMIisApplicationPool";
        private const string CmdletVerb = VerbsCommon.Remove;

        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;

        [ValidateNotNullOrEmpty]
        [Parameter(Mandatory = true, Position = 0)]
        public string[] Name { get; set; }

        /// <summary>
        /// Runs once in BeginProcessing, so the whole Name array goes to a single call rather than
        /// one call per piped record.
        /// </summary>
        protected override void BeginProcessing()
        {
            var operations = GetApplicationPoolOperations();

            // The removal runs inside the observer's using block, so the observer is disposed once
            // it returns or throws.
            using (new CmdletObserver(this, operations))
            {
                operations.RemoveIfNoApplicationsUsing(Name);
            }
        }

        private IApplicationPoolOperations GetApplicationPoolOperations()
        {
            return new ApplicationPoolOperations();
        }
    }
}
