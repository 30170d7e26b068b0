using System;
using Epic.Release.Automation;
using Epic.Release.Deployment;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Distributed.ActionData.WindowsInstaller;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionWorkers.WindowsInstaller
{
    /// <summary>
    /// Installs the specified msi package to the machine using the distributed agent for remote execution
    /// </summary>
    public class InstallMsiWorker : WindowsInstallerWorkerBase<InstallMsiData>
    {
        private readonly IClientContext _clientContext;

        /// <summary>
        /// Creates a new instance of the InstallMsiWorker
        /// </summary>
        /// <param name="job">The distributed action job used for this worker</param>
        /// <param name="distributedActionWorkerContext">The client and server context info object to get data from</param>
        public InstallMsiWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : this(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext())
        {
        }

        /// <summary>
        /// Creates a new instance of the InstallMsiWorker.
        /// </summary>
        /// <param name="job">The distributed action job used for this worker.</param>
        /// <param name="distributedActionWorkerContext">The client and server context info object to get data from</param>
        /// <param name="context">The client context being used by the worker.</param>
        /// <exception cref="ArgumentNullException">Thrown if any parameters are null.</exception>
        internal InstallMsiWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IClientContext context)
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
            // Third-party packages get a plain MsiPackage; all others get EpicMsiPackage.
            MsiPackage package = Data.ThirdParty ? new MsiPackage() : new EpicMsiPackage();
            using (MessageObserver.SubscribeTo(package))
            {
                // This resolves to the private overload below, which sets this worker's properties
                // before calling the base version.
                UpdatePackageProperties(package);
            }
            return package;
        }

        private void UpdatePackageProperties(MsiPackage package)
        {
            package.ProductCode = Data.ProductCode;
            package.PackageCode = Data.PackageCode;
            // On uninstall no file is needed; the product and package codes identify what to
            // remove.
            if (!Data.Uninstall)
            {
                // The local download path is derived from the referenced file's name and its hash.
                var destinationInfo = new DestinationFileInfo(Data.FilesReferenced[Data.MsiFileHash].FileName, Data.MsiFileHash);
                package.PackageFile = new PackageFileInfo
                {
                    Path = _clientContext.DownloadHelper.GetDestinationProvider(destinationInfo).GetDestinationFile().FullName,
                    Hash = Data.MsiFileHash
                };
            }

            base.UpdatePackageProperties(package);
        }
    }
}
