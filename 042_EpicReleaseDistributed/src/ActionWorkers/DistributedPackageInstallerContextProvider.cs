using Epic.Release.Data;
using Epic.Release.Deployment;
using System;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Provides context to an <see cref="IDistributedPackageInstaller"/> based on its build context
    /// requirements.
    /// </summary>
    internal class DistributedPackageInstallerContextProvider : IBuildContextProvider
    {
        /// <summary>
        /// This is returned as the only context object. Each GetContext call builds a new
        /// one-element array holding this same instance.
        /// </summary>
        private readonly IDownloadHelper _downloadHelper;

        /// <summary>
        /// Constructs a new <see cref="DistributedPackageInstallerContextProvider"/>
        /// </summary>
        public DistributedPackageInstallerContextProvider()
            : this (ClientContextFactory.GetClientContext().DownloadHelper)
        {
        }

        /// <summary>
        /// Constructs a new <see cref="DistributedPackageInstallerContextProvider"/>
        /// </summary>
        /// <param name="downloadHelper">The download helper object to use to get destination properties.</param>
        internal DistributedPackageInstallerContextProvider(IDownloadHelper downloadHelper)
        {
            // The parameterless constructor gets this from the client context, so a missing
            // download helper there fails here.
            _downloadHelper = downloadHelper ?? throw new ArgumentNullException(nameof(downloadHelper));

        }

        /// <summary>
        /// Provides <see cref="DownloadHelper"/> as context.
        /// </summary>
        /// <returns>Download helper object.</returns>
        public object[] GetContext() => new object[] { _downloadHelper };
    }
}
