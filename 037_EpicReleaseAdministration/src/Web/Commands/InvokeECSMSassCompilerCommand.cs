/*
 * Provides a cmdlet that runs the Sass compiler at CompilerPath with the given argument strings.
 */
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    [Cmdlet(VerbsLifecycle.Invoke, InvokeECSMSassCompilerCommand.CmdletNoun, RemotingCapability = RemotingCapability.SupportedByCommand)]
    public class InvokeECSMSassCompilerCommand : Cmdlet
    {
        private const string CmdletNoun = "ECSMSassCompiler";
        private const string CmdletVerb = VerbsLifecycle.Invoke;

        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;

        [ValidateNotNullOrEmpty()]
        [Parameter(Mandatory = true, Position = 0)]
        public string CompilerPath { get; set; }

        [ValidateNotNullOrEmpty()]
        [Parameter(Mandatory = true, Position = 1)]
        public string[] ArgumentStrings { get; set; }

        /// <summary>
        /// The work runs once in BeginProcessing, so piped input does not start extra compiles.
        /// </summary>
        protected override void BeginProcessing()
        {
            var sassCompilerOperations = new SassCompilerOperations(CompilerPath, ArgumentStrings);
            // Compile runs inside the observer's using block, so the observer is disposed once
            // compilation returns or throws.
            using (var observer = new CmdletObserver(this, sassCompilerOperations))
            {
                sassCompilerOperations.Compile();
            }
        }
    }
}
