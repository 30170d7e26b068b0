using Epic.Release.Automation;
using Epic.Release.Deployment;
using Epic.Release.Deployment.Commands;
using System;
using System.Management.Automation;

namespace Epic.EnterpriseServices.Deployment.Commands
{
    /// <summary>
    /// Creates an object that can be used to apply a build of Interconnect and Stargate
    /// to one or more instances of Episode(S)
    /// </summary>
    [Cmdlet(VerbsCommon.New, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(StargatePackage))]
    public class NewEcsmStargatePackageCommand : Cmdlet
    {
        private const string CmdletVerb = VerbsCommon.New;
        /// <summary>
        /// CmdletName evaluates to "New-EcsmStargatePackage".
        /// </summary>
        private const string CmdletNoun = "EcsmStargatePackage";
        /// <summary>
        /// The name of the command.
        /// </summary>
        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        /// The instance(s) of Episode to create the package
        /// for.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string[] Instances { get; set; }

        /// <summary>
        /// The Interconnect MSI package to use.
        /// </summary>
        [ValidateNotNull]
        [PackageFileInfo]
        [Parameter(Mandatory = true)]
        public IPackageFileInfo MsiPackage { get; set; }

        /// <summary>
        /// Path to where files should get staged.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string StagingPath { get; set; }

        /// <summary>
        /// Runs the command.
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                // One package object is created and written to the pipeline for each input record.
                var result = new StargatePackage(Instances, MsiPackage, StagingPath, new StargateSharedActions());
                WriteObject(result);
            }
            catch (Exception ex)
            {
                // The full exception text goes only to the debug stream, and the user sees the
                // translated error record. WriteError is non-terminating, so later input records
                // still run.
                WriteDebug(ex.ToString());

                WriteError(PowerShellHelper.Translate(Knowledgebase.GetStargateCmdletProcessingError(ex)));
            }
        }
    }
}
