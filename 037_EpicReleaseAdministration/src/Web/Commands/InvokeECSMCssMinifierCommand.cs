using Epic.Release.IO;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    /// <summary>
    /// Defines the invoke-css minifier command.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Invoke, "ECSMCssMinifier", RemotingCapability = RemotingCapability.PowerShell)]
    public class InvokeECSMCssMinifierCommand : Cmdlet
    {
        /// <summary>
        /// The cmdlet noun
        /// </summary>
        private const string CmdletNoun = "ECSMCssMinifier";

        /// <summary>
        /// The cmdlet verb
        /// </summary>
        private const string CmdletVerb = "Invoke";

        /// <summary>
        /// The command name
        /// </summary>
        public const string CmdletName = CmdletVerb + "-" + "ECSM" + "CssMinifier";

        /// <summary>
        /// Gets or sets the minifier path.
        /// </summary>
        /// <value>The minifier path.</value>
        [Parameter(Mandatory = true, Position = 0)]
        [ValidateNotNullOrEmpty]
        public string MinifierPath { get; set; }

        /// <summary>
        /// Gets or sets the argument strings.
        /// </summary>
        /// <value>The argument strings.</value>
        [Parameter(Mandatory = true, Position = 1)]
        [ValidateNotNullOrEmpty]
        public string[] ArgumentStrings { get; set; }

        /// <summary>
        /// Starts processing.
        /// </summary>
        protected override void BeginProcessing()
        {
            // Runs once in BeginProcessing, before any pipeline input; neither parameter binds
            // from the pipeline.
            var cssMinifierOperations = new CssMinifierOperations(MinifierPath, ArgumentStrings);

            // The observer is scoped to the Minify call and disposed right after it.
            using (new Diagnostics.CmdletObserver(this, cssMinifierOperations))
            {
                cssMinifierOperations.Minify();
            }
        }
    }
}
