using System.Management.Automation;
using Epic.Release.Administration.Service;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Administration.Commands
{
    /// <summary>
    /// Confirms if there is enough space on a provided drive for this application to be installed
    /// Also takes into account space needed for certain services that may run on this machine
    /// </summary>
    [Cmdlet(VerbsLifecycle.Confirm, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(bool))]
    public class ConfirmECSMAvailableDiskSpaceCommand : Cmdlet
    {
#pragma warning disable 1591
        private const string CmdletNoun = "ECSMAvailableDiskSpace";
        private const string CmdletVerb = VerbsLifecycle.Confirm;
        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;
#pragma warning restore 1591

        /// <summary>
        /// Gets or sets the package size of the application being installed
        /// </summary>
        [Parameter]
        public long PackageSize { get; set; }

        /// <summary>
        /// Gets or sets the drive that will be checked for space
        /// </summary>
        [Parameter]
        public string Drive { get; set; }

        /// <summary>
        /// Gets or sets the minimum remaining space allowed after installation
        /// </summary>
        [Parameter]
        public int RequiredRemainingSpace { get; set; }
        
        /// <summary>
        /// Runs once per invocation in BeginProcessing; no parameter here binds from the pipeline,
        /// so there is nothing to repeat per record.
        /// </summary>
        protected override void BeginProcessing()
        {
            IDiskSpaceOperations diskSpaceOperations = new DiskSpaceOperations(Drive);
            // Diagnostics from the disk space operations reach this cmdlet only while the using
            // block is open.
            using (new CmdletObserver(this, diskSpaceOperations))
            {
                // Unset parameters arrive as their defaults: null Drive, zero PackageSize and zero
                // RequiredRemainingSpace.
                bool hasEnoughSpace = diskSpaceOperations.HasEnoughSpace(PackageSize, RequiredRemainingSpace);
                if (!hasEnoughSpace)
                {
                    // WriteError is non-terminating, so the bool below is still written.
                    WriteError(
                        PowerShellHelper.Translate(
                            Knowledgebase.GetNotEnoughDiskSpaceError(Drive, RequiredRemainingSpace, this)));
                }
                else
                {
                    WriteVerbose("There is enough space on drive " + Drive + " to install this application.");
                }
                // Written on both paths so callers can branch on the result even when the error
                // does not stop the pipeline.
                WriteObject(hasEnoughSpace);
            }
        }
    }
}
