/*
 * Resets a destination folder and can place one source file in it, as the Update-BCAWebFiles
 * cmdlet with the alias udBCAWebfls. The destination is emptied if it exists or created if it does
 * not, before any copy. A missing or empty SourcePath therefore leaves an empty folder rather than
 * stale files. A file is copied in under its own name only when SourcePath names an existing file.
 * OnImport registers the alias.
 */
using System.IO;
using System.Management.Automation;

using Epic.Release.Automation;
using Epic.Release.IO;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Update BCA Web Files Cmdlet
    /// </summary>
    [Cmdlet(VerbsData.Update, "BCAWebFiles", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class UpdateBCAWebFilesCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletAlias = "udBCAWebfls";
        private const string CmdletNoun = "BCAWebFiles";

        public const string Cmdlet = VerbsData.Update + "-" + CmdletNoun;
        /// <summary>
        /// Optional pdf file to replace default web file with
        /// </summary>
        [Alias("Source")]
        [Parameter(Mandatory = true)]
        [AllowEmptyString]
        [AllowNull]
        public string SourcePath { get; set; }
        /// <summary>
        /// Mandatory pdf file destination path
        /// </summary>
        [Alias("Destination")]
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string DestinationDirectoryPath { get; set; }

        protected sealed override void ProcessRecord()
        {
            // Destination directory will have correct content, no matter what sourcePath input is
            if (!string.IsNullOrEmpty(DestinationDirectoryPath))
            {
                if (Directory.Exists(DestinationDirectoryPath))
                {
                    FileSystemOperations.ClearDirectory(DestinationDirectoryPath, true);
                    this.WriteVerbose($@"Clean up content in {DestinationDirectoryPath}");
                }
                else
                {
                    Directory.CreateDirectory(DestinationDirectoryPath);
                    this.WriteVerbose($@"Creating directory, {DestinationDirectoryPath}");
                }

                // A null or empty SourcePath is skipped without an error record, and so is a path
                // that names no existing file. For example, a path to a folder fails File.Exists
                // and nothing is copied.
                if (!string.IsNullOrEmpty(SourcePath) && File.Exists(SourcePath))
                {
                    string sourceFileName = Path.GetFileName(SourcePath);
                    // The file keeps only its name, so C:\src\guide.pdf copied to D:\web lands at
                    // D:\web\guide.pdf.
                    string destFile = Path.Combine(DestinationDirectoryPath, sourceFileName);
                    this.WriteDebug($@"Starting copy from {SourcePath} to {DestinationDirectoryPath}");
                    FileSystemOperations.RobustFileCopy(SourcePath, destFile);
                    this.WriteVerbose(@"File copy succeeded");
                }
            }
        }

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
