using System.Management.Automation;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Commands
{
    /// <summary>
    /// Copies a versioned directory, and leaves a copy in the versionless location, but only if that directory
    /// doesn't already have a version number assigned to it.
    /// </summary>
    [Cmdlet(VerbsCommon.Copy, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class CopyEcsmVersionedDirectoryCommand : Cmdlet
    {
#pragma warning disable 1591
        private const string CmdletVerb = VerbsCommon.Copy;
        private const string CmdletNoun = "ECSMVersionedDirectory";
        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;
#pragma warning restore 1591

        /// <summary>
        /// Gets or sets the source path.  This source path is where the directory exists, both the version and
        /// versionless versions.  The versionless version will be overwritten by the new directory
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string SourcePath { get; set; }

        /// <summary>
        /// The destination path of the directory operation.  In the case that no version number is supplied, the only
        /// directory that will exist will be the destination path's version-less directory.  In all of the other cases,
        /// the version-less directory will first be cleaned to match the versioned directory 
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string DestinationPath { get; set; }

        /// <summary>
        /// Version of the package that we are servicing 
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNull]
        public System.Version PackageVersion { get; set; }

        /// <summary>
        /// This parameter allows the caller to specify a certain set of file extensions that should be copied over.
        /// Any extension included will be copied into place but any extension that is not included will be left alone.
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        [ValidateLength(1, int.MaxValue)]
        public string[] ExtensionsToOnlyCopy { get; set; }

        /// <summary>
        /// Runs once per input record, but no parameter binds from the pipeline, so one copy
        /// happens per call.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Omitting ExtensionsToOnlyCopy leaves it null, because ValidateNotNull only rejects
            // an explicit null. The empty array keeps null away from the copier. ValidateLength
            // applies to each element, so every extension given must be at least one character.
            var directoryCopier = new VersionedDirectoryCopier(
                SourcePath, 
                DestinationPath, 
                PackageVersion, 
                ExtensionsToOnlyCopy ?? new string[0]);

            // Diagnostics from the copier reach this cmdlet only while the copy runs.
            using (new CmdletObserver(this, directoryCopier))
            {
                directoryCopier.CopyVersionedDirectory();
            }
        }
    }
}
