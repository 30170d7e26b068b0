using Epic.Release.IO;
using System.Collections.Generic;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    /// <summary>
    /// Defines the invoke-RTL CSS command.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Invoke, "ECSMRtlCss", RemotingCapability = RemotingCapability.PowerShell)]
    public class InvokeECSMRtlCssCommand : Cmdlet
    {
        /// <summary>
        /// The cmdlet noun
        /// </summary>
        private const string CmdletNoun = "ECSMRtlCss";

        /// <summary>
        /// The cmdlet verb
        /// </summary>
        private const string CmdletVerb = "Invoke";

        /// <summary>
        /// The command name
        /// </summary>
        public const string CmdletName = CmdletVerb + "-" + "ECSM" + "RtlCss";

        #region Cmdlet Parameters

        /// <summary>
        /// Gets or sets the path to the RTLCSS compiler to use.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string CompilerPath { get; set; }

        /// <summary>
        /// Gets or sets the target directories to compile during this operation.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string[] TargetDirs { get; set; }

        /// <summary>
        /// Gets or sets the version to use for the RTLCSS suffix.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public System.Version Version { get; set; }

        /// <summary>
        /// Gets or sets the extension style to use.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string ExtensionStyle { get; set; }

        /// <summary>
        /// Gets or sets a RTLCSS prefix file which will be used to perform existence checks before attempting to compile the directory.
        /// Leave empty to disable this feature.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string ExistenceCheckPrefixPath { get; set; }

        #endregion

        /// <summary>
        /// Starts processing.
        /// </summary>
        protected override void BeginProcessing()
        {
            // All work happens in BeginProcessing, once per invocation.
            IFileSystemInfoFactory fsFactory = new SystemFileSystemInfoFactory();
            // The compiler file is not checked for existence here.
            var compilerFile = fsFactory.GetFile(CompilerPath);

            // If prefix path specified, we decide compile based on prefix existence instead of using whitelist.
            //White- or blacklist Paths
            var whitelist = new List<IDirectoryInfo>();

            //Add the default paths where we normally have RTL CSS.
            foreach (string targetDir in TargetDirs)
            {
                // Missing directories are dropped with a debug note. If none exist, compilation
                // still runs with an empty list.
                var targetDirInfo = fsFactory.GetDirectory(targetDir);
                if (targetDirInfo.Exists)
                {
                    whitelist.Add(targetDirInfo);
                }
                else
                {
                    //Log debug to gather info if we need it.
                    WriteDebug($"Target directory '{targetDir}' does not exist and will be skipped.");
                }
            }

            var rtlCssOperations = new RtlCssOperations(compilerFile,new SystemFileSystemOperations(),fsFactory);
            using (new Diagnostics.CmdletObserver(this, rtlCssOperations))
            {
                // Only null selects Compile. Any other value, even an empty string, takes the
                // obsolete CompileLegacy path with its prefix check.
                if (ExistenceCheckPrefixPath != null)
                {
#pragma warning disable CS0612 // Type or member is obsolete
                    // Warning CS0612 is suppressed only around this call to the obsolete method.
                    rtlCssOperations.CompileLegacy(whitelist, ExtensionStyle, ExistenceCheckPrefixPath);
#pragma warning restore CS0612 // Type or member is obsolete
                }
                else
                {
                    rtlCssOperations.Compile(whitelist, ExtensionStyle);
                }
            }
        }
    }
}
