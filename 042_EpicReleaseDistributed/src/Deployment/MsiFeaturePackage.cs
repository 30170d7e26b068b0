using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Deployment;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Distributed.Registry;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// A distributed package that installs an MSI
    /// </summary>
    internal class MsiFeaturePackage: FeaturePackageBase
    {
        private readonly IMsiPackageConfiguration _configuration;
        private readonly IDownloadHelper _downloadHelper;
        private readonly IRegistryModule _registryModule;
        /// <summary>
        /// Lazy, so the download and installer setup in GetMsiInstaller run only on first use, and
        /// only once. Later calls reuse the same installer, including its generated log path.
        /// </summary>
        private readonly Lazy<IInstallable> _installer;


        /// <summary>
        /// Gets whether this installer has the necessary configuration data to install.
        /// </summary>
        public override bool HasInstallData
        {
            get
            {
                // Reading this property builds the installer on first access, which can download
                // the package file. The subscription is disposed even if the check throws.
                using (SubscribeTo(_installer.Value))
                {
                    // Both this package and the inner installer must report data before install is
                    // allowed.
                    return base.HasInstallData && _installer.Value.HasInstallData;
                }
            }
        }
        
        /// <summary>
        /// Gets whether this installer has the necessary configuration data to uninstall.
        /// </summary>
        public override bool HasUninstallData
        {
            get
            {
                using (SubscribeTo(_installer.Value))
                {
                    return base.HasUninstallData && _installer.Value.HasUninstallData;
                }
            }
        }

        #region Constructors

        /// <summary>
        /// Instantiates a new instance of <see cref="MsiFeaturePackage"/>
        /// </summary>
        /// <param name="configuration">The configuration that describes this package and its dependencies.</param>
        internal MsiFeaturePackage(IMsiPackageConfiguration configuration)
                : this(configuration, ClientContextFactory.GetClientContext().DownloadHelper,
                    ClientContextFactory.GetClientContext().RegistryModule)
    {
        
        }

        /// <summary>
        /// Instantiates a new instance of <see cref="MsiFeaturePackage"/>
        /// </summary>
        /// <param name="configuration">The configuration that describes this package and its dependencies.</param>
        /// <param name="downloadHelper">The helper class for package installation actions that download new installation resources.</param>
        /// <param name="registryModule">The registry module to get windows installer log configurations from.</param>
        internal MsiFeaturePackage(IMsiPackageConfiguration configuration, IDownloadHelper downloadHelper,
            IRegistryModule registryModule) : base(configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _downloadHelper = downloadHelper ??
                              throw new ArgumentNullException(nameof(downloadHelper));
            _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
            _installer = new Lazy<IInstallable>(GetMsiInstaller);
        }
        #endregion

        #region Public implementation

        /// <summary>
        /// Parts with no value are left out. A name and a product code give "x.msi, Product code:
        /// {guid}". A configuration with none of the three gives an empty string.
        /// </summary>
        protected override string GetStringRepresentation()
        {
            var members = new List<string>();

            if (!string.IsNullOrEmpty(_configuration.FileName))
            {
                members.Add(_configuration.FileName);
            }

            // Guid.Empty stands for "no product code set" and is never printed.
            if (_configuration.ProductCode != Guid.Empty)
            {
                members.Add($"Product code: {_configuration.ProductCode}");
            }

            if (_configuration.PackageCode != null)
            {
                members.Add($"Package code: {_configuration.PackageCode.Value}");
            }

            return string.Join(", ", members);
        }

        /// <summary>
        /// Executes the install action for this instance of <see cref="MsiFeaturePackage"/>.
        /// </summary>
        /// <param name="whatIf"><c>true</c> to run all install checks without executing the packaged installer.</param>
        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            // The subscription is scoped to the call, so it is released even if the installer
            // throws.
            using (SubscribeTo(_installer.Value))
            {
                _installer.Value.Install(whatIf, isRepair);
            }
        }

        /// <summary>
        /// Executes the uninstall action for this instance of <see cref="MsiFeaturePackage"/>
        /// </summary>
        /// <param name="whatIf"><c>true</c> to run all uninstall checks without executing the packaged installer.</param>
        protected override void UninstallInternal(bool whatIf)
        {
            using (SubscribeTo(_installer.Value))
            {
                _installer.Value.Uninstall(whatIf);
            }
        }
        #endregion

        #region Private implementation

        private IInstallable GetMsiInstaller()
        {            
            // Order matters. The package type is chosen first, then the file or codes are set on
            // it, then the remaining properties.
            var installer = GetMsiPackage(_configuration);
            UpdatePackageFile(installer, _configuration);
            UpdateInstallerProperties(installer, _configuration);
            return installer;
        }

        private MsiPackage GetMsiPackage(IMsiPackageConfiguration configuration)
        {
            // Third-party packages use the plain MsiPackage. All others use the derived package
            // type.
            return configuration.IsThirdParty ? new MsiPackage() : new EpicMsiPackage();
        }

        private void UpdatePackageFile(MsiPackage installer, IMsiPackageConfiguration configuration)
        {
            // With no file name, the package is identified only by product and package code, and
            // nothing is downloaded. With a file name, those codes are not copied.
            if (string.IsNullOrWhiteSpace(configuration.FileName))
            {
                installer.ProductCode = configuration.ProductCode;
                installer.PackageCode = configuration.PackageCode;

                return;
            }
            
            // This can download the file, which is why the installer is built lazily.
            var downloadedFile = GetDownloadedFile(configuration);

            installer.PackageFile = new PackageFileInfo
            {
                Path = downloadedFile.FullName,
                Hash = configuration.FileHash
            };
        }

        private void UpdateInstallerProperties(MsiPackage installer, IMsiPackageConfiguration configuration)
        {
            // A null feature list stays null rather than becoming an empty list.
            installer.RequiredFeatures = configuration.RequiredFeatures?.ToList();
            installer.Logging = _registryModule.WindowsInstallLogModes;
            // Example: "App.msi-{guid}.log" under ProgramData\Log\Install. The new GUID stops
            // repeated runs from writing to the same log.
            installer.LogPath =
                FileSystemOperations.CombinePath(GetLogDirectory(_registryModule.ProgramDataDirectory.FullName),
                $"{configuration.FileName}-{Guid.NewGuid()}.log");

            // Null keeps the installer's own default wait time.
            if (configuration.MaxWaitTimeInMinutes != null)
            {
                installer.MaxWaitTimeInMinutes = configuration.MaxWaitTimeInMinutes.Value;
            }

            if (configuration.Properties == null)
            {
                return;
            }

            foreach (var property in configuration.Properties)
            {
                // Entries are added to whatever properties the installer already holds.
                installer.Properties.Add(property.Key, property.Value);
            }
        }

        private IFileInfo GetDownloadedFile(IMsiPackageConfiguration configuration)
        {
            // The destination is looked up by both file name and hash.
            var destinationProvider =
                _downloadHelper.GetDestinationProvider(
                new DestinationFileInfo(configuration.FileName, configuration.FileHash));

            return destinationProvider.GetDestinationFile();
        }

        private string GetLogDirectory(string programDataPath)
        {
            return FileSystemOperations.CombinePath(programDataPath, "Log", "Install");
        }
        #endregion
    }
}
