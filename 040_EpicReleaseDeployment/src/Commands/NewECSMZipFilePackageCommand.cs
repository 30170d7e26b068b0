/*
 * New-ECSMZipFilePackage cmdlet. For each input record it builds a ZipFilePackage from the
 * destination folder, the optional zip file path and the DeleteExtraFiles switch, then writes it
 * to the pipeline. A short alias is set up on module import.
 */
using System.Management.Automation;

using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Deployment.Zip;

namespace Epic.Release.Deployment.Commands
{
    [Cmdlet(VerbsCommon.New, "ECSMZipFilePackage",
        RemotingCapability = RemotingCapability.OwnedByCommand),
        OutputType(typeof(ZipFilePackage))]
    public sealed class NewECSMZipFilePackageCommand : Cmdlet, IModuleAssemblyInitializer
    {
        [Parameter(Mandatory = true, Position = 0, ValueFromPipelineByPropertyName = true),
        ValidateNotNullOrEmpty]
        public string DestinationFolderPath
        {
            get;
            set;
        }

        [Parameter(Position = 1, ValueFromPipelineByPropertyName = true),
        ValidateNotNullOrEmpty]
        public string ZipFilePath
        {
            get;
            set;
        }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        [Alias("Overwrite")]
        public SwitchParameter DeleteExtraFiles
        {
            get;
            set;
        }

        protected override void ProcessRecord()
        {
            var result = new ZipFilePackage();
            // The properties are set inside a CmdletObserver scope for this cmdlet and the
            // package, and that scope ends before the object is written.
            using (new CmdletObserver(this, result))
            {
                // ZipFilePath is optional, so it is null here when not supplied.
                result.ZipFilePath = this.ZipFilePath;
                result.DestinationFolderPath = this.DestinationFolderPath;
                result.DeleteExtraFiles = this.DeleteExtraFiles;
            }
            base.WriteObject(result);
        }

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias("nezippkg", "New-ECSMZipFilePackage");
        }
    }
}
