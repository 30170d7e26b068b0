using System;
using System.IO;
using Epic.Release.Automation;
using Epic.Release.Deployment;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Distributed.ActionData.WindowsInstaller;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.IO;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionWorkers.WindowsInstaller
{
    /// <summary>
    /// Installs an msp ClientPack package for the distributed agent
    /// </summary>
    public class InstallClientPackWorker : WindowsInstallerWorkerBase<InstallClientPackData>
    {
        private readonly IClientContext _clientContext;

        /// <summary>
        /// Creates a new instance of the InstallClientPackWorker
        /// </summary>
        /// <param name="job">The distributed action job used for this worker</param>
        /// <param name="distributedActionWorkerContext">The client and server context info object to get data from</param>
        public InstallClientPackWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : this(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext())
        {
        }

        /// <summary>
        /// Creates a new instance of the InstallClientPackWorker.
        /// </summary>
        /// <param name="job">The distributed action job used for this worker.</param>
        /// <param name="distributedActionWorkerContext">The client and server context info object to get data from.</param>
        /// <param name="context">The client context being used by the worker.</param>
        /// <exception cref="ArgumentNullException">Thrown if any parameters are null.</exception>
        internal InstallClientPackWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IClientContext context)
            : base(job, distributedActionWorkerContext, context)
        {
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <summary>
        /// Builds the installer used for this worker
        /// </summary>
        /// <returns>An IInstallable instance</returns>
        protected override IInstallable GetInstaller()
        {
            // Downgrades are always allowed for ClientPack patches, whatever the job data says.
            var package = new ClientPackPackage {AllowDowngrades = true};
            // The subscription covers only property setup and is disposed before the package is
            // returned.
            using (MessageObserver.SubscribeTo(package))
            {
                UpdateClientPackProperties(package);

                package.BasePackage = GetBasePackage();
                return package;
            }
        }

        /// <summary>
        /// The patch code goes into PackageCode. On uninstall no file path is set and only the
        /// uninstall mode applies.
        /// </summary>
        private void UpdateClientPackProperties(ClientPackPackage package)
        {
            package.ProductCode = Data.ProductCode;
            package.PackageCode = Data.PatchCode;
            if (Data.Uninstall)
            {
                package.UninstallMode = Data.UninstallMode;
            }
            else
            {
                // The downloaded file is located by the hash key, which must exist in
                // FilesReferenced.
                var destinationInfo = new DestinationFileInfo(Data.FilesReferenced[Data.ClientPackFileHash].FileName, Data.ClientPackFileHash);
                package.PackageFile = new PackageFileInfo
                {
                    Path = _clientContext.DownloadHelper.GetDestinationProvider(destinationInfo).GetDestinationFile().FullName,
                    Hash = Data.ClientPackFileHash
                };
            }

            // Base-class properties are applied last, after the ClientPack-specific ones.
            UpdatePackageProperties(package);
        }

        /// <summary>
        /// Builds the MSI the patch applies to. Unlike the patch file, its path is set only when
        /// the downloaded MSI is on disk; otherwise the package carries just its codes.
        /// </summary>
        private EpicMsiPackage GetBasePackage()
        {
            var package = new EpicMsiPackage();
            using (MessageObserver.SubscribeTo(package))
            {
                package.ProductCode = Data.ProductCode;
                package.PackageCode = Data.PackageCode;
                if (!Data.Uninstall)
                {
                    var destinationInfo = new DestinationFileInfo(Data.FilesReferenced[Data.MsiFileHash].FileName, Data.MsiFileHash);
                    var packageDestinationFileName = _clientContext.DownloadHelper.GetDestinationProvider(destinationInfo).GetDestinationFile().FullName;

                    // Overridable, so the existence check can be replaced.
                    if (CheckFileExistence(packageDestinationFileName))
                    {
                        package.PackageFile = new PackageFileInfo
                        {
                            Path = packageDestinationFileName,
                            Hash = Data.MsiFileHash
                        };
                    }
                }
                UpdatePackageProperties(package);
            }
            return package;
        }

        /// <summary>
        /// Checks to see whether a given file exists.
        /// </summary>
        /// <param name="packageDestinationFileName"> The full name of the file to test.</param>
        /// <returns> A boolean value based on the existence of the file specified by packageDestinationFileName</returns>
        protected virtual bool CheckFileExistence(string packageDestinationFileName)
        {
            return File.Exists(packageDestinationFileName);
        }
    }
}
