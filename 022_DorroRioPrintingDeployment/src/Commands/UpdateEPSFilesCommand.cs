/*
 * Copies the contents of a version-selected subfolder of SourcePath into DestinationPath, as the
 * Update-EPSFiles cmdlet with the alias udEPSfls. A VersionedFolderNameRetriever chooses the
 * folder inside SourcePath for PackageVersion. Three cases each end the record with a single
 * non-terminating error and no copy: a missing source directory, an exception from the retriever,
 * or a null result. The copy runs only after a folder is returned.
 */
using System;
using System.IO;
using System.Management.Automation;

using Epic.Release.Automation;
using Epic.Release.IO;
using Epic.Release.Versioning;

using static System.String;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Update EPS Files Cmdlet
    /// </summary>
    [Cmdlet(VerbsData.Update, "EPSFiles", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class UpdateEPSFilesCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletAlias = "udEPSfls";
        private const string CmdletNoun = "EPSFiles";

        public const string Cmdlet = VerbsData.Update + "-" + CmdletNoun;
        
        /// <summary>
        /// Mandatory Source Path
        /// </summary>
        [Alias("Source")]
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string SourcePath { get; set; }

        /// <summary>
        /// Mandatory Destination Path 
        /// </summary>
        [Alias("Destination")]
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string DestinationPath { get; set; }

        /// <summary>
        /// Package Version to Search For
        /// </summary>
        [Parameter(Mandatory = true)]
        public Version PackageVersion { get; set; }

        protected sealed override void ProcessRecord()
        {
            // WriteError followed by return, rather than throwing, lets the pipeline go on to
            // later records.
            if (!Directory.Exists(SourcePath))
            {
                this.WriteError(new ErrorRecord(new InvalidOperationException(SourcePath + " does not exist."), Empty, ErrorCategory.InvalidOperation, this));
                return;
            }

            VersionedFolderNameRetriever retriever = new VersionedFolderNameRetriever(SourcePath, new PackageVersion(PackageVersion));

            this.WriteDebug($@"Retrieving folder in {SourcePath} with max compatible version {PackageVersion}");

            IDirectoryInfo sourceDirectory;
            try
            {
                sourceDirectory = retriever.Run();
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception, while its message is
                // reported under InvalidOperation.
                this.WriteError(new ErrorRecord(new InvalidOperationException(e.Message, e), Empty, ErrorCategory.InvalidOperation, this));
                return;
            }

            // A null result gets its own message naming both the source and the version, apart
            // from retriever exceptions.
            if (sourceDirectory == null)
            {
                this.WriteError(new ErrorRecord(new InvalidOperationException($"Configuration folder not found in {SourcePath} compatible with {PackageVersion}."), Empty, ErrorCategory.InvalidOperation, this));
                return;
            }

            this.WriteDebug($@"Starting copy of contents from {sourceDirectory.FullName} to {DestinationPath}");
            // The source path is passed with a trailing slash, and the out result is discarded, so
            // it does not affect this cmdlet.
            FileSystemOperations.RobustDirectoryCopy(FileSystemOperations.FormatPathWithTrailingSlash(sourceDirectory.FullName), DestinationPath, true, out _, true);
            this.WriteVerbose(@"Folder copy succeeded");
        }

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
