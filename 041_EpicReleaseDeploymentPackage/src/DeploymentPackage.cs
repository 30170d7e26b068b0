/*
 * Checks the status of, installs and uninstalls a deployment made of a base package with optional
 * pack and custom pack packages, plus nested IIS application, Windows service and shortcut
 * installers. Setting a package or the deployment info rebuilds parsers in a shared package set,
 * refreshes product metadata and resets a lazily built aggregate of deployment and package info,
 * which status, install and uninstall all read. Install validates files, creates event sources,
 * stops services and pools, then hands content to the nested ContentInstaller before running
 * nested installers. Uninstall removes nested installables first, then deletes payload directories
 * with retries.
 */
using Epic.Release.Administration;
using Epic.Release.Administration.Service;
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Service;
using Epic.Release.Threading;
using Epic.Release.Versioning;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Provides functionality for performing deployment operations using an Epic Deployment Package.
    /// </summary>
    public class DeploymentPackage : InstallablePackageBase
    {
        /// <summary>
        /// Each of the three package fields is paired with a parser slot in _packageSet, and the
        /// property setters below keep the two in step, so assign through the properties rather
        /// than the fields.
        /// </summary>
        private IPackageFileInfo _basePackage;
        private IPackageFileInfo _packPackage;
        private IPackageFileInfo _customPackPackage;
        private PackageDeploymentInfo _deploymentInfo;
        /// <summary>
        /// Holds the base, pack and custom parsers built from the package paths; content
        /// installation reads them directly, and metadata and aggregate package info come from its
        /// representative parser.
        /// </summary>
        private readonly PackageFileSet _packageSet = new PackageFileSet();
        private readonly PackageParserFactory _packageParserFactory = new PackageParserFactory();
        /// <summary>
        /// Nested installers are keyed by id with case-insensitive comparison, so ids "Web" and
        /// "web" name the same entry and adding both throws from Dictionary.Add.
        /// </summary>
        private readonly Dictionary<string, IisApplicationInstaller> _iisInstallers = new Dictionary<string, IisApplicationInstaller>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, WindowsServiceInstaller> _serviceInstallers = new Dictionary<string, WindowsServiceInstaller>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, ShortcutInstaller> _shortcutInstallers = new Dictionary<string, ShortcutInstaller>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// One handler instance shared by every IIS installer added through AddIisInstaller.
        /// </summary>
        private readonly ContentHandler _contentHandler = new ContentHandler();
        private readonly PackageFileValidator _packageFileValidator = new PackageFileValidator();
        /// <summary>
        /// Replaced by ResetLazyMembers whenever packages or deployment info change, so
        /// AggregatePackageInfo is computed from the current state on its first read and then
        /// cached until the next change.
        /// </summary>
        private Lazy<AggregatePackageDeploymentInfo> _lazyAggregatePackageInfo;
        /// <summary>
        /// Configured to ignore missing application pools, so querying or stopping a pool that is
        /// not on the machine is not treated as a failure by this object.
        /// </summary>
        protected readonly IApplicationPoolOperations ApplicationPoolOperations = new ApplicationPoolOperations()
        {
            IgnoreMissingApplicationPools = true
        };

        /// <summary>
        /// Initializes a new instance of <see cref="DeploymentPackage"/>.
        /// </summary>
        /// <param name="productId">The product ID of the package.</param>
        public DeploymentPackage(string productId)
        {
            // ResetLazyMembers has to run here because the Lazy field starts out null and
            // AggregatePackageInfo would otherwise throw on its first access.
            this.ProductId = productId;
            this.ResetLazyMembers();
        }

        /// <summary>
        /// Gets or sets the base package that is part of the deployment package.
        /// </summary>
        public IPackageFileInfo BasePackage
        {
            get => _basePackage;
            set
            {
                // An equal value is ignored, so assigning the same package again neither rebuilds
                // the parser nor overwrites a user-set version through
                // SetProductMetadataFromPackage.
                if (!object.Equals(value, _basePackage))
                {
                    _basePackage = value;
                    this.ChangeBasePath();
                }
            }
        }

        /// <summary>
        /// Gets or sets the pack package that is part of the deployment package.
        /// </summary>
        public IPackageFileInfo PackPackage
        {
            get => _packPackage;
            set
            {
                // Same rule as BasePackage: only a changed value rebuilds the pack parser and
                // refreshes metadata.
                if (!object.Equals(value, _packPackage))
                {
                    _packPackage = value;
                    this.ChangePackPath();
                }
            }
        }

        /// <summary>
        /// Gets or sets the custom pack package that is part of the deployment package.
        /// </summary>
        public IPackageFileInfo CustomPackPackage
        {
            get => _customPackPackage;
            set
            {
                // Same rule as BasePackage: only a changed value rebuilds the custom parser and
                // refreshes metadata.
                if (!object.Equals(value, _customPackPackage))
                {
                    _customPackPackage = value;
                    ChangeCustomPath();
                }
            }
        }

        /// <summary>
        /// Gets the product ID of the product the package represents.
        /// </summary>
        /// <remarks>
        /// This value will be null until it is computed in the process of populating the package from a file.
        /// </remarks>
        public string ProductId { get; private set; }
        /// <summary>
        /// Gets or sets the build instant of the package.
        /// </summary>
        public DateTime BuildInstant { get; set; }

        /// <summary>
        /// Gets or sets the information used to determine where package files
        /// should be deployed to and with what activity.
        /// </summary>
        public PackageDeploymentInfo DeploymentInfo
        {
            // Readable only inside this class; code outside can replace the info but sees its
            // effect only through AggregatePackageInfo and the status and install results.
            private get => _deploymentInfo;
            set
            {
                // Only a changed value triggers destination path validation and a reset of the
                // lazy aggregate.
                if (value != _deploymentInfo)
                {
                    _deploymentInfo = value;
                    this.ChangeDeploymentInfo();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the operation should be forced or carried out
        /// in spite of warnings or in the case of an existing install.
        /// </summary>
        public bool Force { get; set; }

        private void ChangeBasePath()
        {
            // A null package or an empty path clears the slot so the set has no base parser;
            // otherwise a new parser is created for the path each time the package changes.
            _packageSet.BaseParser = string.IsNullOrEmpty(_basePackage?.Path)
                ? null
                : _packageParserFactory.CreatePackageParser(_basePackage.Path);
            // Metadata is refreshed before the lazy reset, so the next aggregate build and status
            // check see the new product id and version.
            this.SetProductMetadataFromPackage();
            this.ResetLazyMembers();
        }

        private void ChangePackPath()
        {
            // A null package or empty path clears the pack slot; any other path gets a new parser.
            _packageSet.PackParser = string.IsNullOrEmpty(_packPackage?.Path)
                ? null
                : _packageParserFactory.CreatePackageParser(_packPackage.Path);
            this.SetProductMetadataFromPackage();
            this.ResetLazyMembers();
        }

        private void ChangeCustomPath()
        {
            // A null package or empty path clears the custom slot; any other path gets a new
            // parser.
            _packageSet.CustomParser = string.IsNullOrEmpty(_customPackPackage?.Path)
                ? null
                : _packageParserFactory.CreatePackageParser(_customPackPackage.Path);
            this.SetProductMetadataFromPackage();
            this.ResetLazyMembers();
        }

        private void ChangeDeploymentInfo()
        {
            // Every destination path in the payload map is checked; an invalid or non-local path
            // raises an error event, but the info is still stored, so callers must watch for
            // errors rather than expect the value to be refused.
            if(this.HasValidDeploymentInfo())
            {
                foreach(var destPath in this.DeploymentInfo.MappingInfo.PayloadDestinationMap.Values)
                {
                    // A path failing the Windows path check gets only the invalid-path error; the
                    // locality check runs only on paths that passed the first one.
                    if (!FileSystemOperations.IsWindowsPathValid(destPath))
                    {
                        this.OnError(Knowledgebase.GetDepPkgAppDirPathInvalid(destPath, this));
                    }
                    else if (!FileSystemOperations.IsPathLocal(destPath))
                    {
                        this.OnError(Knowledgebase.GetDepPkgAppDirPathNonLocal(destPath, this));
                    }
                }
            }
            this.ResetLazyMembers();
        }

        private void SetProductMetadataFromPackage()
        {
            // Without a valid representative parser, product id, build instant and version are
            // left as they were, including a version set by the user.
            if (!this.HasValidRepresentativeParser(out var parser))
            {
                return;
            }

            this.ProductId = parser.ProductId;
            this.BuildInstant = parser.BuildInstant;
            // Taking the version from the parser clears the user flag; since InstallerVersion is
            // then non-null, a later SetPackageVersion call no longer replaces it.
            this.InstallerVersion = parser.PackVersion;
            this.IsVersionUserSpecified = false;
        }

        /// <inheritdoc/>
        public override bool HasInstallData
        {
            get
            {
                // Install data needs a base package path, deployment info, every IIS installer
                // reporting install data and a non-null version; with no IIS installers the All
                // check is true.
                if (!string.IsNullOrEmpty(this?.BasePackage?.Path) && this.HasValidDeploymentInfo())
                {
                    if (this.IisInstallers.Values.All(inst => inst.HasInstallData))
                    {
                        return this.InstallerVersion != null;
                    }
                }
                return false;
            }
        }

        /// <inheritdoc/>
        public override bool HasUninstallData
        {
            get
            {
                // Uninstall data asks for a product id instead of a base package path, so a
                // package described only by product id and deployment info can still be checked
                // and removed.
                if (!string.IsNullOrEmpty(this?.ProductId) && this.HasValidDeploymentInfo())
                {
                    if (this.IisInstallers.Values.All(inst => inst.HasUninstallData))
                    {
                        return this.InstallerVersion != null;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the installer version.
        /// </summary>
        public PackageVersion InstallerVersion { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the installer version was set by the user.
        /// </summary>
        protected bool IsVersionUserSpecified { get; private set; }

        protected internal IReadOnlyDictionary<string, IisApplicationInstaller> IisInstallers => _iisInstallers;

        protected internal IReadOnlyDictionary<string, WindowsServiceInstaller> ServiceInstallers => _serviceInstallers;

        protected internal IReadOnlyDictionary<string, ShortcutInstaller> ShortcutInstallers => _shortcutInstallers;

        /// <summary>
        /// The first read builds the value through GetAggregatePackageInfo; later reads return the
        /// cached value until ResetLazyMembers swaps the Lazy.
        /// </summary>
        public AggregatePackageDeploymentInfo AggregatePackageInfo => _lazyAggregatePackageInfo.Value;

        /// <summary>
        /// Sets the package version.
        /// </summary>
        /// <param name="version">The version to set.</param>
        /// <remarks>
        /// When a version has been set, subsequent calls to set the version will be ignored.
        /// </remarks>
        public void SetPackageVersion(Version version)
        {
            // The version is stored when none exists yet or when the current one came from an
            // earlier call here; a version taken from a parser (flag false, value non-null) blocks
            // it. Example: on a new package SetPackageVersion(1.0) stores 1.0, and a later call
            // with 2.0 replaces it.
            if (this.IsVersionUserSpecified || this.InstallerVersion == null)
            {
                this.InstallerVersion = new PackageVersion(version);
                this.IsVersionUserSpecified = true;
            }
        }

        internal void AddIisInstaller(string webApplicationId, IisApplicationInstaller installer)
        {
            // Each IIS installer gets the shared content handler before it is stored; Add throws
            // on a duplicate id under case-insensitive comparison.
            installer.ContentHandler = _contentHandler;
            _iisInstallers.Add(webApplicationId, installer);
        }

        internal void AddServiceInstaller(string serviceId, WindowsServiceInstaller installer)
        {
            // Add throws on a duplicate service id under case-insensitive comparison.
            _serviceInstallers.Add(serviceId, installer);
        }

        internal void AddShortcutInstaller(string shortcutId, ShortcutInstaller installer)
        {
            // Add throws on a duplicate shortcut id under case-insensitive comparison.
            _shortcutInstallers.Add(shortcutId, installer);
        }

        protected HashSet<string> GetApplicationPoolNames()
        {
            // The set removes pools shared by several applications, so each pool is stopped once;
            // its default comparer is case-sensitive.
            var applicationPoolNames = new HashSet<string>();
            foreach (var iisInstaller in this.IisInstallers.Values)
            {
                var appPoolName = iisInstaller.ApplicationPoolName;
                if(this.ApplicationPoolOperations.DoesApplicationPoolExist(appPoolName))
                {
                    // only add what we found, not what was configured in case it doesn't exist
                    applicationPoolNames.Add(iisInstaller.ApplicationPoolName);
                }
            }

            return applicationPoolNames;
        }

        /// <inheritdoc/>
        protected sealed override InstallationStatus GetStatus()
        {
            try
            {
                // Resetting first makes the status reflect packages and deployment info as they
                // are now instead of an aggregate cached earlier.
                this.ResetLazyMembers();

                // With neither flag set, there is neither a base package nor a product id with
                // deployment info, so status cannot be worked out.
                if (!this.HasUninstallData && !this.HasInstallData)
                {
                    this.OnError(this.MissingPackageInfoError());
                    return InstallationStatus.Unknown;
                }

                #region Get status of files
                using (var progress = this.GenerateProgressActivity("Checking Epic Deployment Package status", "Checking application setup"))
                {
                    // Content status comes first; post-install tasks are checked only when all
                    // content is present and matches, and their status is merged through
                    // GetCompositeStatus.
                    var appDirectoryStatus = this.CheckExistingApplications(progress);
                    //the largest of the content status and the application optional integrity check status is our overall status
                    LogMessageAboutContentStatus(appDirectoryStatus);
                    var status = appDirectoryStatus;
                    if (appDirectoryStatus == InstallationStatus.Installed)
                    {
                        InstallationStatus postInstallTasksStatus = this.GetPostInstallTasksStatus(progress);
                        status = DeploymentHelper.GetCompositeStatus(status, postInstallTasksStatus);
                    }
                    #endregion

                    #region Status of nested installables
                    // Each kind of nested installer is checked only when some exist, and its
                    // combined status is merged into the running status.
                    if (this.IisInstallers.Count > 0)
                    {
                        var appStatus = this.GetStatusOfNestedInstallables(progress, this.IisInstallers.Values, "IIS application", GetIisApplicationReadableName);
                        status = DeploymentHelper.GetCompositeStatus(status, appStatus);
                    }

                    if (this.ServiceInstallers.Count > 0)
                    {
                        var appStatus = this.GetStatusOfNestedInstallables(progress, this.ServiceInstallers.Values, "Windows service", GetServiceReadableName);
                        status = DeploymentHelper.GetCompositeStatus(status, appStatus);
                    }

                    if (this.ShortcutInstallers.Count > 0)
                    {
                        var appStatus = this.GetStatusOfNestedInstallables(progress, this.ShortcutInstallers.Values, "shortcut", GetShortcutReadableName);
                        status = DeploymentHelper.GetCompositeStatus(status, appStatus);
                    }
                    #endregion

                    // We don't want to do an application health check if the content and IIS API are not in a good state
                    if (status == InstallationStatus.Installed)
                    {
                        // Health replaces the status rather than merging with it, so an override
                        // of GetApplicationHealth decides the final result whenever everything
                        // else is Installed.
                        var appHealth = this.GetApplicationHealth();
                        status = appHealth;
                    }

                    return status;
                }
            }
            catch (Exception e)
            {
                // Any exception becomes an error event and Unknown, so a status check does not
                // throw to its caller.
                this.OnError(Knowledgebase.GetUnexpectedDepPkgStatusError(e, this));
                this.OnDebug(e);
                return InstallationStatus.Unknown;
            }
        }

        /// <summary>
        /// Overridable so a derived package can report its own error when status data is missing.
        /// </summary>
        protected virtual MessageEventArgs<ErrorData> MissingPackageInfoError()
        {
            return Knowledgebase.GetDepPkgMissingInfoForStatus(this);
        }

        private InstallationStatus GetStatusOfNestedInstallables<T>(ProgressActivity progress, IEnumerable<T> installables, string installableNameLowercase, Func<T, string> installableReadableName)
                where T: InstallablePackageBase
        {
            // Statuses are gathered one installable at a time, each subscribed under the progress
            // activity so its events appear within this check, then combined into one status.
            var installableStatuses = new List<InstallationStatus>();

            foreach (var installable in installables)
            {
                using (this.SubscribeTo(installable, progress.ActivityId))
                {
                    var installableStatus = installable.AsInstallable().GetStatus();
                    this.OnVerbose($"Status for the {installableNameLowercase} {installableReadableName(installable)} is {installableStatus}");
                    installableStatuses.Add(installableStatus);
                }
            }

            return DeploymentHelper.GetCompositeStatus(installableStatuses);
        }

        private InstallationStatus CheckExistingApplications(ProgressActivity progress)
        {
            bool anyHaveContent = false;
            bool anyAreEmptyDirectories = false;
            // A destination count different from the payload count means some payload has no
            // destination in the mapping, and the status is Unknown.
            var payloadDestinationDirectories = this.AggregatePackageInfo.GetPayloadDestinationPaths();
            // Validate to ensure that all payloads were defined properly in Mapping.xml
            if (this.AggregatePackageInfo.PayloadInfo.Payloads.Count != payloadDestinationDirectories.Count)
            {
                this.OnError(Knowledgebase.GetDepPkgPayloadNotDefined(this));
                return InstallationStatus.Unknown;
            }

            // Each destination is classed as empty (missing or without entries) or with content.
            // Example: of three destinations, two with files and one missing gives
            // InstalledInDifferentConfiguration; none with files gives Absent, as does having no
            // destinations at all.
            foreach (var appDirPath in payloadDestinationDirectories)
            {
                var appDirInfo = new DirectoryInfo(appDirPath);
                if (!appDirInfo.Exists || !appDirInfo.EnumerateFileSystemInfos().Any())
                {
                    // The directory or file doesn't exist or is empty
                    anyAreEmptyDirectories = true;
                }
                else
                {
                    anyHaveContent = true;
                }
            }

            if (!anyHaveContent)
            {
                return InstallationStatus.Absent;
            }

            if (anyAreEmptyDirectories)
            {
                // If any installation payloads are empty
                return InstallationStatus.InstalledInDifferentConfiguration;
            }

            //All the application directories exist and have content. See if it is the same thing we are trying to install.
            progress.SendProgressRecord("Checking installed application");
            // With every directory filled, content counts as Installed only if installation info
            // can be read and every installed payload matches this package's product id, version
            // and build instant.
            if(this.TryGetInstallation(out var installedApplication)
                && this.InstallationDataMatchesPackage(installedApplication))
            {
                return InstallationStatus.Installed;
            }

            var error = Knowledgebase.GetDepPkgExistingApplicationAtPath(this);

            // Force turns a mismatch into a warning and reports Absent, which makes InstallAsync
            // install over the existing content; without Force the result is Error.
            if (this.Force)
            {
                this.OnWarning(error, EventContexts.CurrentActivity);
                return InstallationStatus.Absent;
            }

            this.OnError(error, EventContexts.CurrentActivity);
            return InstallationStatus.Error;
        }

        /// <summary>
        /// Default returns Installed, so it leaves the composite status unchanged unless a derived
        /// class overrides it.
        /// </summary>
        protected virtual InstallationStatus GetPostInstallTasksStatus(ProgressActivity progress)
        {
            return InstallationStatus.Installed;
        }

        /// <summary>
        /// Default returns Installed, so the final status stays Installed unless a derived class
        /// overrides it.
        /// </summary>
        protected virtual InstallationStatus GetApplicationHealth()
        {
            return InstallationStatus.Installed;
        }

        private bool InstallationDataMatchesPackage(string payloadIdentifier)
        {
            // Used per payload by ContentInstaller; a payload whose installation info cannot be
            // read counts as not matching.
            return this.TryGetPayloadInstallation(payloadIdentifier, out var payloadInstallation)
                && this.InstallationDataMatchesPackage(payloadInstallation);
        }

        /// <summary>
        /// Checks whether the specified installation and package match.
        /// </summary>
        /// <param name="installation">
        /// The installation.
        /// </param>
        /// <returns></returns>
        protected bool InstallationDataMatchesPackage(DeploymentPackageInstallation installation)
        {
            // A count difference fails the match before any single payload is compared.
            if (this.AggregatePackageInfo.PayloadInfo.Payloads.Count != installation.Payloads.Count)
            {
                this.OnDebug($"Missing payloads detected. Count of payloads in package: {this.AggregatePackageInfo.PayloadInfo.Payloads.Count}. Count of payload destination directories found at expected paths: {installation.Payloads.Count}");
                return false;
            }

            // The first payload that does not match ends the check with false.
            foreach(var payloadInstallation in installation.Payloads)
            {
                if (!this.InstallationDataMatchesPackage(payloadInstallation))
                {
                    return false;
                }
            }

            return true;
        }

        protected bool TryGetPayloadInstallation(string payloadIdentifier, out DeploymentPackagePayloadInstallation installedPayload)
        {
            // The aggregate is built from deployment info alone, without package info, to describe
            // what is installed; any exception becomes a warning, a null result and false.
            var installedWebAppInfo = this.GetWebAppInfo();
            try
            {
                var installationAggregate = new AggregatePackageDeploymentInfo(this.DeploymentInfo);
                installedPayload = installationAggregate.GetPayloadInstallation(payloadIdentifier, installedWebAppInfo);
                return true;
            }
            catch(Exception e)
            {
                this.OnWarning("Unable to get the payload installation info: " + e.Message);
                this.OnDebug(e);
                installedPayload = null;
                return false;
            }
        }

        protected bool TryGetInstallation(out DeploymentPackageInstallation installedApplication)
        {
            // Same approach as TryGetPayloadInstallation but for the whole installation across all
            // payloads.
            var installedWebAppInfo = this.GetWebAppInfo();
            try
            {
                var installationAggregate = new AggregatePackageDeploymentInfo(this.DeploymentInfo);
                installedApplication = new DeploymentPackageInstallation(installationAggregate, installedWebAppInfo);
                return true;
            }
            catch (Exception e)
            {
                this.OnWarning("Unable to get the installation info: " + e.Message);
                this.OnDebug(e);
                installedApplication = null;
                return false;
            }
        }

        private IReadOnlyCollection<BasicWebApplicationInfo> GetWebAppInfo()
        {
            var webAppInfos = new List<BasicWebApplicationInfo>();
            // One entry per IIS installer, pairing its id key with its website name.
            foreach(var iisInstaller in this.IisInstallers)
            {
                webAppInfos.Add(new BasicWebApplicationInfo(iisInstaller.Key, iisInstaller.Value.WebsiteName));
            }
            return webAppInfos;
        }

        /// <summary>
        /// Checks whether the specified installation payload matches.
        /// </summary>
        /// <remarks>
        /// Arguments will never be null.
        /// </remarks>
        protected virtual bool InstallationDataMatchesPackage(DeploymentPackagePayloadInstallation payloadInstallation)
        {
            // Checks run in order: product id must match, then version (with an allowance for
            // user-set versions), then build instant unless this package has none.
            var installedVersion = payloadInstallation.EpicPackageConfig.InstallerVersion;
            if (this.ProductId != payloadInstallation.EpicPackageConfig.ProductId)
            {
                return false;
            }
            
            // When versions differ but the user set the version, content still matches if both
            // underlying Version values are equal; example: a user-set 1.2.0 matches installed
            // content whose Version is 1.2.0 even though the two PackageVersion values compare
            // unequal.
            if (this.InstallerVersion != installedVersion)
            {
                // If there is a user specified version, do not fully qualify the installed version, as we could have the correct version, but have incorrect recognition of the patch level.
                if (!(this.IsVersionUserSpecified && installedVersion != null && this.InstallerVersion.Version == installedVersion.Version))
                {
                    return false;
                }
            }
            
            // A default BuildInstant means no package supplied one, so the installed build instant
            // is not compared.
            if (default(DateTime) == this.BuildInstant)
            {
                return true;
            }

            if (!DateTime.Equals(this.BuildInstant, payloadInstallation.EpicPackageConfig.BuildInstant))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Logs a friendly message about the content being found.
        /// </summary>
        /// <param name="contentStatus"></param>
        private void LogMessageAboutContentStatus(InstallationStatus contentStatus)
        {
            // Only three content statuses produce a message; others, such as Unknown or Error, log
            // nothing here.
            switch (contentStatus)
            {
                case InstallationStatus.Installed:
                    this.OnVerbose("The extracted content for the package was found");
                    break;

                case InstallationStatus.InstalledInDifferentConfiguration:
                    this.OnVerbose("The extracted content for the package was found, but in an undesired configuration");
                    break;

                case InstallationStatus.Absent:
                    this.OnVerbose("The extracted content for the package was not found");
                    break;

                default:
                    break;
            }
        }

        /// <inheritdoc/>
        protected sealed override void InstallInternal(bool whatIf, bool isRepair)
        {
            try
            {
                // Wait blocks on the async install and wraps any escaping failure in an
                // AggregateException, which is reported as an unexpected install error.
                this.InstallAsync(whatIf, isRepair).Wait();
            }
            catch (Exception e)
            {
                this.OnError(Knowledgebase.GetUnexpectedDepPkgInstallError(e, this));
                this.OnDebug(e);
            }
        }
        private async Task InstallAsync(bool whatIf, bool isRepair)
        {
            try
            {
                using (var progress = this.GenerateProgressActivity("Installing Epic Deployment Package", "Validating package"))
                {
                    #region Validate input known to be good
                    progress.SendProgressRecord("Validating package files");

                    // Package files are checked before the package set, and a failed check ends
                    // the install here without its own message.
                    if (!this.ValidatePackageFilesIntegrity(whatIf))
                    {
                        //No error message here because validation logs it's own warnings
                        return;
                    }

                    // Subscribing forwards the package set's validation events under this
                    // install's progress activity.
                    using (this.SubscribeTo(_packageSet, progress.ActivityId))
                    {
                        if (!_packageSet.Validate())
                        {
                            this.OnError(Knowledgebase.GetDepPkgPackageSetInvalid(this));
                            return;
                        }
                    }
                    #endregion

                    #region Create needed resources
                    // Event source creation failing only warns; the install continues.
                    if (!this.CreateEvents(progress, whatIf))
                    {
                        // This is a warning in the sense that it is not needed to do the most basic functionality required by the package.
                        this.OnWarning("The required event sources were not created. If the application attempts to use them, it will encounter errors.");
                    }
                    #endregion

                    // Becomes true only when content is installed here, making IIS applications
                    // and services run as repairs so they are reapplied to the new content;
                    // shortcuts get only the caller's isRepair.
                    var shouldRepairNestedInstallables = false;

                    #region Install the files
                    // Content install is skipped only when status is Installed; Absent (including
                    // a Force-tolerated mismatch), InstalledInDifferentConfiguration, Error and
                    // Unknown all enter the block below.
                    var installedStatus = this.CheckExistingApplications(progress);
                    if (installedStatus != InstallationStatus.Installed)
                    {
                        // if the app is partially installed, we need to stop it before copy, otherwise this code block will never run
                        this.StopServices(whatIf);
                        // Services and pools are stopped before files change, so running processes
                        // are not holding the content being replaced.
                        this.StopIisApplicationPools(whatIf);

                        progress.SendProgressRecord("Installing package");
                        // Checking the error observer's status here instead of the bool return because downstream code might call
                        // this.Error() without returning "Error" from its own function, so the error observer is a safer approach.
                        using (var errorObserver = new ErrorObserver(this))
                        {
                            await ContentInstaller.InstallContentAsync(this, progress, whatIf, isRepair);
                            if (errorObserver.HasError)
                            {
                                this.OnWarning("An error occurred during content installation. Not attempting post-content installation steps.");
                                return;
                            }
                        }
                        shouldRepairNestedInstallables = true;
                    }
                    else
                    {
                        this.OnDebug("Skipping package installation");
                    }
                    #endregion

                    #region Set file permissions for IIS apps
                    progress.SendProgressRecord("Ensuring IIS permissions");
                    // Runs whether or not content was installed, so IIS locations are ensured on
                    // every install.
                    this.EnsureIisPermissionsSet(whatIf);
                    #endregion

                    #region Nested installables
                    // If there is nested installation work to do
                    // perform all installations asynchronously, and wait for all of them to complete.
                    // Returning too early from install allows the state of the package not to represent the JEA
                    // user's actual state.
                    progress.SendProgressRecord("Installing IIS applications");
                    // Each call awaits its installables one by one, so IIS applications finish
                    // before services start and services before shortcuts.
                    await this.InstallNestedInstallablesAsync(progress, whatIf, isRepair || shouldRepairNestedInstallables, this.IisInstallers.Values, "IIS application", GetIisApplicationReadableName);

                    progress.SendProgressRecord("Installing Windows services");
                    await this.InstallNestedInstallablesAsync(progress, whatIf, isRepair || shouldRepairNestedInstallables, this.ServiceInstallers.Values, "Windows service", GetServiceReadableName);

                    progress.SendProgressRecord("Installing shortcuts");
                    await this.InstallNestedInstallablesAsync(progress, whatIf, isRepair, this.ShortcutInstallers.Values, "shortcut", GetShortcutReadableName);
                    #endregion

                    progress.SendProgressRecord("Performing post-install configuration");
                    // Post-install runs even if nested installs only warned, since their failures
                    // are logged rather than returned.
                    await this.PostInstallAsync(progress, whatIf, isRepair);
                }
            }
            catch (Exception e)
            {
                this.OnError(Knowledgebase.GetUnexpectedDepPkgInstallJobError(e, this));
                this.OnDebug(e);
            }
        }

        private bool ValidatePackageFilesIntegrity(bool whatIf)
        {
            // Check integrity sequentially to prevent any race condition issues from only partially doing this.
            using (SubscribeTo(_packageFileValidator))
            {
                // Packages are checked in base, pack, custom order, unset ones are skipped, and
                // the first failure stops the check.
                if (_basePackage != null && !_packageFileValidator.Validate(_basePackage, whatIf))
                {
                    this.OnVerbose("Base package validation failed.");
                    return false;
                }

                if (_packPackage != null && !_packageFileValidator.Validate(_packPackage, whatIf))
                {
                    this.OnVerbose("Client pack package validation failed.");
                    return false;
                }

                if (_customPackPackage != null && !_packageFileValidator.Validate(_customPackPackage, whatIf))
                {
                    this.OnVerbose("Custom pack package validation failed.");
                    return false;
                }

                return true;
            }
        }

        private bool CreateEvents(ProgressActivity parentProgress, bool whatIf)
        {
            var eventCreator = new EventCreator();
            using (this.SubscribeTo(eventCreator, parentProgress.ActivityId))
            {
                // Creates the event sources gathered from all parsers in the package set, with its
                // events forwarded under the parent activity.
                return eventCreator.Create(_packageSet.CombinedEventSources, whatIf);
            }
        }

        private void StopServices(bool whatIf)
        {
            foreach (var serviceInstaller in this.ServiceInstallers.Values)
            {
                // A service operator is built per service with whatIf passed through; services
                // that do not exist are left alone and existing ones are stopped.
                var serviceOperatorFactory = this.GetServiceOperatorFactory(serviceInstaller.Name, whatIf);
                using (var serviceOperator = serviceOperatorFactory.GetServiceOperator())
                {
                    using (this.SubscribeTo(serviceOperator))
                    {
                        if (serviceOperator.ServiceExists)
                        {
                            this.OnVerbose($"Ensuring service {serviceInstaller.Name} is stopped before updating the installed content.");
                            serviceOperator.EnsureServiceIsStopped();
                        }
                    }
                }
            }
        }

        private IServiceOperatorFactory GetServiceOperatorFactory(string serviceName, bool whatIf)
        {
            var serviceCfg = new ServiceUpdateConfiguration(serviceName);
            return new ServiceOperatorFactory(serviceCfg, whatIf);
        }

        private void StopIisApplicationPools(bool whatIf)
        {
            // No IIS installers means no pools to stop.
            if (this.IisInstallers.Count == 0)
            {
                return;
            }

            if (whatIf)
            {
                return; // Don't attempt to stop application pools during whatif.
            }

            using (this.SubscribeTo(this.ApplicationPoolOperations))
            {
                // Only pools that exist are collected, and nothing is stopped when none are found.
                var appPoolNames = this.GetApplicationPoolNames();
                if (appPoolNames.Count > 0)
                {
                    this.OnVerbose($"Ensuring related application {(appPoolNames.Count > 1 ? "pools are" : "pool is")} stopped before updating the installed content: {string.Join(",", appPoolNames)}");
                    this.ApplicationPoolOperations.Stop(appPoolNames, true);
                }
            }
        }


        private async Task InstallNestedInstallablesAsync<T>(ProgressActivity parentProgress, bool whatIf, bool isRepair, IEnumerable<T> installables, string installableNameLowercase, Func<T, string> installableReadableName)
            where T : InstallablePackageBase
        {
            // Title case is made from the first character: "shortcut" becomes "Shortcut" and "IIS
            // application" stays the same. The name must not be empty, since First throws on an
            // empty string.
            var installableNameTitleCase = installableNameLowercase.First().ToString().ToUpper() + installableNameLowercase.Substring(1);
            foreach (var installable in installables)
            {
                InstallationStatus installationStatus;
                using (this.SubscribeTo(installable, parentProgress.ActivityId))
                {
                    // Each install runs on the thread pool and is awaited before the next starts,
                    // so installables of one kind run one after another.
                    installationStatus = await Task.Run(() => installable.AsInstallable().Install(whatIf, isRepair));
                }
                this.OnVerbose($"Status of {installableNameLowercase} {installableReadableName(installable)} after install: {installationStatus}");
                // Incompatible and InstalledInDifferentConfiguration give a repair warning,
                // Installed is logged as success, and any other status gives a failure warning;
                // none of them stop the remaining installables.
                switch (installationStatus)
                {
                    case InstallationStatus.Incompatible:
                    case InstallationStatus.InstalledInDifferentConfiguration:
                        this.OnWarning($"{installableNameTitleCase} {installableReadableName(installable)} was installed, but is in an unexpected state. A repair may be required.");
                        break;

                    case InstallationStatus.Installed:
                        this.OnVerbose($"Installation of {installableNameLowercase} {installableReadableName(installable)} was successful.");
                        break;

                    default:
                        this.OnWarning($"Installation of {installableNameLowercase} {installableReadableName(installable)} failed.");
                        break;
                }
            }
        }

        /// <summary>
        /// Empty hook for derived classes, called last in InstallAsync after the nested
        /// installables.
        /// </summary>
        protected virtual async Task PostInstallAsync(ProgressActivity parentProgress, bool whatIf, bool isRepair)
        {

        }

        #region Uninstalling 
        /// <inheritdoc/>
        protected override void UninstallInternal(bool whatIf)
        {
            try
            {
                // Wait blocks on the async uninstall and wraps escaping failures, which are
                // reported as an unexpected uninstall error.
                this.UninstallAsync(whatIf).Wait();
            }
            catch (Exception e)
            {
                this.OnError(Knowledgebase.GetUnexpectedDepPkgUninstallError(e, this));
                this.OnDebug(e);
            }
        }

        private async Task UninstallAsync(bool whatIf)
        {
            try
            {
                using(var progress = this.GenerateProgressActivity("Removing Epic Deployment Package", "Removing package"))
                {
                    #region Remove nested installables
                    // Remove nested installables asynchronously
                    var iisTask = this.UninstallNestedInstallablesAsync(progress, whatIf, this.IisInstallers.Values, "IIS application", GetIisApplicationReadableName);
                    // The three uninstall tasks start together and run concurrently, though each
                    // walks its own installables in sequence; content is deleted only after all
                    // three have finished.
                    var serviceTask = this.UninstallNestedInstallablesAsync(progress, whatIf, this.ServiceInstallers.Values, "Windows service", GetServiceReadableName);
                    var shortcutTask = this.UninstallNestedInstallablesAsync(progress, whatIf, this.ShortcutInstallers.Values, "shortcut", GetShortcutReadableName);

                    await Task.WhenAll(iisTask, serviceTask, shortcutTask);
                    #endregion

                    // Content is deleted after nested removal, and the post-uninstall hook runs
                    // last.
                    await this.UninstallContentAsync(progress, whatIf);
                    await this.PostUninstallAsync(progress, whatIf);

                }
            }
            catch (Exception e)
            {
                this.OnError(Knowledgebase.GetUnexpectedDepPkgUninstallJobError(e, this));
                this.OnDebug(e);
            }



        }
        private async Task UninstallNestedInstallablesAsync<T>(ProgressActivity parentProgress, bool whatIf, IEnumerable<T> installables, string installableNameLowercase, Func<T, string> installableReadableName)
            where T : InstallablePackageBase
        {
            var installableNameTitleCase = installableNameLowercase.First().ToString().ToUpper() + installableNameLowercase.Substring(1);
            foreach (var installable in installables)
            {
                using (this.SubscribeTo(installable, parentProgress.ActivityId))
                {
                    // Absent and Error are logged as removed, statuses that still show an
                    // installation get a not-removed warning, and Unknown or any other value gets
                    // an undetermined-status warning.
                    var installationStatus = await Task.Run(() => installable.AsInstallable().Uninstall(whatIf));
                    this.OnVerbose($"Status of {installableNameLowercase} {installableReadableName(installable)} after uninstall: {installationStatus}");
                    switch (installationStatus)
                    {
                        case InstallationStatus.Absent:
                        case InstallationStatus.Error:
                            this.OnVerbose($"{installableNameTitleCase} {installableReadableName(installable)} removed successfully");
                            break;

                        case InstallationStatus.Installed:
                        case InstallationStatus.InstalledInDifferentConfiguration:
                        case InstallationStatus.Incompatible:
                        case InstallationStatus.UnknownError:
                            this.OnWarning($"{installableNameTitleCase} {installableReadableName(installable)} was not successfully removed.");
                            break;

                        case InstallationStatus.Unknown:
                        default:
                            this.OnWarning($"Unable to determine status of {installableNameLowercase} {installableReadableName(installable)}");
                            break;
                    }
                }
            }
        }

        private async Task UninstallContentAsync(ProgressActivity parentProgress, bool whatIf)
        {
            using(this.GenerateProgressActivity("Removing file content", "Deleting application directories", parentProgress))
            {
                // The same payload and destination count check used for status guards deletion, so
                // nothing is deleted when the mapping lacks a destination.
                var appDirectories = this.AggregatePackageInfo.GetPayloadDestinationPaths();
                // Validate to ensure that all payloads were defined properly in Mapping.xml
                if (this.AggregatePackageInfo.PayloadInfo.Payloads.Count != appDirectories.Count)
                {
                    this.OnError(Knowledgebase.GetDepPkgPayloadNotDefined(this));
                    return;
                }
                await appDirectories.ForEachAsync(async appDirectory =>
                {
                    // In whatIf mode no deletion is attempted and each directory is logged as
                    // deleted.
                    var operationSucceeded = whatIf || await this.MultiAttemptDeleteDirectoryAsync(appDirectory);
                    if (operationSucceeded)
                    {
                        this.OnVerbose($"Deleted application directory {appDirectory}.");
                    }
                    else
                    {
                        this.OnWarning($"Unable to delete application directory {appDirectory} or empty parent directories.");
                    }
                });
            }
        }

        /// <summary>
        /// Makes up to three attempts with a 5 second wait after each unsuccessful attempt, the
        /// last one included, so a directory that never goes away costs about 15 seconds; returns
        /// true as soon as DeleteEmptyParentDirectories reports removal.
        /// </summary>
        private async Task<bool> MultiAttemptDeleteDirectoryAsync(string directory)
        {
            var timeInSecondsBetweenAttempts = 5;
            var timeBetweenAttempts = TimeSpan.FromSeconds(timeInSecondsBetweenAttempts);
            var maxNumberAttempts = 3;
            var exceptionsThrown = new List<Exception>();
            for (var attempt = 0; attempt < maxNumberAttempts; attempt++)
            {
                // For attempts 0 and 1 the message announces a further try; on attempt 2, the last
                // one, it is empty.
                var willTryAgainMessage = attempt + 1 < maxNumberAttempts ? $" Running attempt {attempt + 1} in {timeInSecondsBetweenAttempts} seconds." : string.Empty;
                try
                {
                    var dirIsRemoved = FileSystemOperations.DeleteEmptyParentDirectories(directory);
                    if (dirIsRemoved)
                    {
                        return true;
                    }
                    this.OnWarning($"Unable to delete application directory {directory} or empty parent directories.{willTryAgainMessage}");
                }
                catch (Exception e)
                {
                    this.OnWarning($"An error occurred attempting to delete application directory {directory} or empty parent directories.{willTryAgainMessage}{Environment.NewLine}Error: {e.Message}");
                    this.OnDebug(e);
                    exceptionsThrown.Add(e);
                }
                await Task.Delay(timeBetweenAttempts);
            }

            // If any attempt threw, all collected exceptions are thrown together as an
            // AggregateException; false is returned only when every attempt ran without throwing
            // but the directory was not removed.
            if (exceptionsThrown.Count > 0)
            {
                throw new AggregateException(exceptionsThrown);
            }

            return false;
        }

        protected virtual async Task PostUninstallAsync(ProgressActivity progress, bool whatIf)
        {
            // Yields so the default hook still finishes asynchronously; derived classes override
            // it for their own uninstall steps.
            await Task.Yield();
        }

        #region Content installation

        /// <summary>
        /// A fresh instance is made for each content install; it holds the parent package, file
        /// system abstractions and the per-destination results of base and pack deployment, which
        /// later deployments read.
        /// </summary>
        private class ContentInstaller
        {
            /// <summary>
            /// Name of the config directory at the root of an extracted package; it is copied
            /// separately into each payload destination.
            /// </summary>
            private const string ConfigDirectoryName = "Config";

            private readonly DeploymentPackage _parent;
            private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
            private readonly IFileSystemOperations _fileSystemOperations;
            /// <summary>
            /// Keyed by destination path case-insensitively; written by base deployment and read by
            /// pack and custom deployment, so base must deploy before them.
            /// </summary>
            private Dictionary<string, PayloadDeploymentResult> _baseDeploymentResults;
            private Dictionary<string, PayloadDeploymentResult> _packDeploymentResults;
            
            internal static async Task InstallContentAsync(DeploymentPackage package, ProgressActivity parentProgress, bool whatIf, bool isRepair)
            {
                // Builds an installer on the real file system and runs the whole content install.
                var contentInstaller = new ContentInstaller(package, new SystemFileSystemInfoFactory(), new SystemFileSystemOperations());
                await contentInstaller.InstallContentAsync(parentProgress, whatIf, isRepair);
            }

            private ContentInstaller(DeploymentPackage parent, IFileSystemInfoFactory fileSystemInfoFactory, IFileSystemOperations fileSystemOperations)
            {
                _parent = parent;
                _fileSystemInfoFactory = fileSystemInfoFactory;
                _fileSystemOperations = fileSystemOperations;
            }

            
            private async Task InstallContentAsync(ProgressActivity parentProgress, bool whatIf, bool isRepair)
            {
                try
                {
                    using (var progress = _parent.GenerateProgressActivity("Installing application content", "Checking for installed content", parentProgress))
                    {
                        // The staging directory is placed on the root of the first payload
                        // destination; First throws when there are no destinations, and the catch
                        // below turns that into an error event.
                        var firstPayloadRootDrive = Path.GetPathRoot(_parent.AggregatePackageInfo.GetPayloadDestinationPaths().First());

                        // MSDeploy (Web Deploy) install adds the global temp directory as an explicit deny for the Everyone group on directory, so if we intend to give openly on the payload
                        // to the application pool(s) etc, we should extract the package to a temp directory ourselves so access can be explicitly denied and allowed at the specific application directory level

                        StagingDirectory directory;
                        // In whatIf mode nothing is staged: extraction gets a random name under
                        // the temp path, and directory stays null, which the using statement
                        // accepts.
                        string extractPath;
                        // There is no content to operate on if the payload is not being decrypted
                        if (whatIf)
                        {
                            directory = null;
                            extractPath = FileSystemOperations.CombinePath(FileSystemOperations.GetKuiperTempPath(), this._fileSystemOperations.Path.GetRandomFileName());
                        }
                        else
                        {
                            directory = new StagingDirectory(true, firstPayloadRootDrive);
                            extractPath = directory.TempDirectory.FullName;
                        }

                        using(directory)
                        {
                            progress.SendProgressRecord("Decrypting packages");
                            // All decryption tasks start before any is awaited, so packages
                            // extract concurrently; their results are awaited in queue order, base
                            // then pack then custom.
                            var decryptionResultTasks = new Queue<Task<DecryptionResult>>();
                            var decryptionResults = new Queue<DecryptionResult>();
                            decryptionResultTasks.Enqueue(this.DecryptPackageAsync(_parent._packageSet.BaseParser, extractPath, progress, Knowledgebase.GetDepPkgInstallingBasePackageFailed, whatIf));
                            if(_parent._packageSet.PackParser != null)
                            {
                                decryptionResultTasks.Enqueue(this.DecryptPackageAsync(_parent._packageSet.PackParser, extractPath, progress, Knowledgebase.GetDepPkgInstallingPackPackageFailed, whatIf));
                            }
                            if(_parent._packageSet.CustomParser != null)
                            {
                                decryptionResultTasks.Enqueue(this.DecryptPackageAsync(_parent._packageSet.CustomParser, extractPath, progress, Knowledgebase.GetDepPkgInstallingCustomPackageFiled, whatIf));
                            }
                            while(decryptionResultTasks.Count > 0)
                            {
                                var result = await decryptionResultTasks.Dequeue();
                                // The first failed extraction ends the content install without
                                // deploying anything; the parser's own events have already
                                // reported the failure.
                                if (!result.Success)
                                {
                                    return;
                                }
                                decryptionResults.Enqueue(result);
                            }
                            // Deployment runs one package at a time in the same order, because
                            // pack and custom deployment read results recorded by earlier steps;
                            // the first failure raises that package's deploy-failure error and
                            // stops.
                            while(decryptionResults.Count > 0)
                            {
                                var result = decryptionResults.Dequeue();
                                progress.SendProgressRecord($"Installing {result.PackageType} package");
                                var deploySucceeded = await this.DeployAsync(result.Parser, result.Path, whatIf, isRepair);
                                if (!deploySucceeded)
                                {
                                    _parent.OnError(result.DeployFailure(_parent));
                                    return;
                                }
                            }
                            
                        }
                    }
                }
                catch (Exception e)
                {
                    _parent.OnError(Knowledgebase.GetUnexpectedDepPkgContentInstallError(e, this._parent));
                    _parent.OnDebug(e);
                }
            }

            private async Task<DecryptionResult> DecryptPackageAsync(IPackageParser packageParser, string extractDirectoryPath, ProgressActivity parentProgress, Func<DeploymentPackage, MessageEventArgs<ErrorData>> deployFailure, bool whatIf)
            {
                string packageType;
                // Maps the parser type to a label for progress text: pack is "update", custom is
                // "custom", and any other type is "base".
                switch (packageParser.PackageType)
                {
                    case InstallerType.EpicPack:
                        packageType = "update";
                        break;
                    case InstallerType.CustomPack:
                        packageType = "custom";
                        break;
                    default:
                        packageType = "base";
                        break;
                }

                using (_parent.GenerateProgressActivity($"Extracting {packageType} package", $"Extracting {packageParser.Path}", parentProgress))
                {
                    //Capture the inner events so that we can notify the user of the failure while still
                    //uncaring about the extraction failure events.
                    using (_parent.SubscribeTo(packageParser, parentProgress.ActivityId))
                    {
                        // Extraction runs on the thread pool, and the result carries parser,
                        // extracted path, label and failure factory whether or not extraction
                        // succeeded.
                        var result = await Task.Run(() => {
                            var extractSucceeded = packageParser.ExtractPackage(extractDirectoryPath, whatIf, out var extractedPackagePath);
                            return new DecryptionResult()
                            {
                                Success = extractSucceeded,
                                Path = extractedPackagePath,
                                PackageType = packageType,
                                Parser = packageParser,
                                DeployFailure = deployFailure
                            };
                        });
                        return result;
                    }
                }
            }

            private async Task<bool> DeployAsync(IPackageParser packageParser, string extractedPackagePath, bool whatIf, bool isRepair)
            {
                try
                {
                    _parent.OnVerbose($"Deploying package from {extractedPackagePath} using EpicPackage deployment.");
                    // The content doesn't actually exist if we didn't extract the package, so we have to skip deployment
                    if (whatIf && !File.Exists(extractedPackagePath))
                    {
                        // In whatIf mode extraction may produce no file, so deployment counts as
                        // succeeded without touching anything.
                        return true;
                    }

                    // Combines deployment info with this parser's package info, so the payload
                    // paths and package type used below belong to this package.
                    var deploymentInfo = new AggregatePackageDeploymentInfo(_parent.DeploymentInfo, packageParser.PackageInfo);

                    string decompressedPackagePath;
                    using (this._parent.SubscribeTo(packageParser))
                    {
                        // Decompression events are forwarded through the parent; a failed
                        // decompression fails this package's deployment.
                        if (!packageParser.TryDecompress(whatIf, extractedPackagePath, out decompressedPackagePath))
                        {
                            return false;
                        }
                    }
                    // Get each access path and deploy it
                    switch (deploymentInfo.CoreInfo.PackageType())
                    {
                        // Dispatches by package type to the matching payload deployment; an
                        // unlisted type counts as failure.
                        case InstallerType.EpicPack:
                            return await this.DeployPackPackagePayloads(deploymentInfo, decompressedPackagePath, whatIf, isRepair);
                        case InstallerType.CustomPack:
                            return await this.DeployCustomPackagePayloads(deploymentInfo, decompressedPackagePath, whatIf, isRepair);
                        case InstallerType.EpicBase:
                            return await this.DeployBasePackagePayloads(deploymentInfo, decompressedPackagePath, whatIf, isRepair);
                        default:
                            // If we reach here under normal operation, you changed InstallerType and this case statement needs to be updated
                            return false;
                    }
                }
                catch (Exception e)
                {
                    // Any exception, from decompression or from payload deployment, is reported as
                    // an initialization error and counts as failure.
                    _parent.OnError(Knowledgebase.GetDepPkgMSDeployInitializationError(e, packageParser, _parent));
                    _parent.OnDebug(e);
                    return false;
                }

            }

            private async Task<bool> DeployBasePackagePayloads(AggregatePackageDeploymentInfo info, string extractedPackagePath, bool whatIf, bool isRepair)
            {
                // Payloads deploy in parallel; each destination's existing content is checked
                // first, and only a Succeeded check goes on to the permission update and the move.
                var payloadPaths = info.GetPayloadSourceDestinationPaths(extractedPackagePath);

                var results = await payloadPaths.ParallelForEachAsync(async payloadPath =>
                {
                    var currentDirInfo = new DirectoryInfo(payloadPath.Destination);
                    var existingContentStatus = this.CheckExistingContent(currentDirInfo, payloadPath.Identifier, whatIf, isRepair);
                    if (existingContentStatus != PayloadDeploymentResult.Succeeded)
                    {
                        // It doesn't matter if it failed or was skipped at this point
                        return Tuple.Create(payloadPath.Destination, existingContentStatus);
                    }

                    UpdatePermissionUserGroupToReadExecute(payloadPath.Destination);

                    return Tuple.Create(payloadPath.Destination, await DeploySinglePayloadAsync(extractedPackagePath, payloadPath, isBaseDeploy: true, whatIf));
                });

                var completedTasks = await Task.WhenAll(results);
                // ToDictionary throws if two payloads share a destination path under
                // case-insensitive comparison; the stored results feed pack and custom deployment,
                // where Skipped still counts as success.
                this._baseDeploymentResults = completedTasks.ToDictionary(tup => tup.Item1, tup => tup.Item2, StringComparer.OrdinalIgnoreCase);
                return IsDeploymentSuccessful(this._baseDeploymentResults.Values);
            }

            private async Task<bool> DeployPackPackagePayloads(AggregatePackageDeploymentInfo info, string extractedPackagePath, bool whatIf, bool isRepair)
            {
                var payloadPaths = info.GetPayloadSourceDestinationPaths(extractedPackagePath);

                var results = await payloadPaths.ParallelForEachAsync(async payloadPath =>
                {
                    var currentDirInfo = new DirectoryInfo(payloadPath.Destination);
                    // A destination handled by the base reuses its result, so content the base
                    // just deployed is not judged again as existing content, and a destination the
                    // base skipped or failed is skipped or failed here; only destinations unknown
                    // to the base run CheckExistingContent.
                    if (!_baseDeploymentResults.TryGetValue(payloadPath.Destination, out var existingContentStatus))
                    {
                        // We probably never saw this destination because we are installing patch for a base PackPackage
                        existingContentStatus = this.CheckExistingContent(currentDirInfo, payloadPath.Identifier, whatIf, isRepair);
                    }
                    if (existingContentStatus != PayloadDeploymentResult.Succeeded)
                    {
                        // It doesn't matter if it failed or was skipped at this point
                        return Tuple.Create(payloadPath.Destination, existingContentStatus);
                    }

                    UpdatePermissionUserGroupToReadExecute(payloadPath.Destination);

                    return Tuple.Create(payloadPath.Destination, await this.DeploySinglePayloadAsync(extractedPackagePath, payloadPath, false, whatIf));
                });

                var completedTasks = await Task.WhenAll(results);
                this._packDeploymentResults = completedTasks.ToDictionary(tup => tup.Item1, tup => tup.Item2, StringComparer.OrdinalIgnoreCase);
                return IsDeploymentSuccessful(this._packDeploymentResults.Values);
            }

            private async Task<bool> DeployCustomPackagePayloads(AggregatePackageDeploymentInfo info, string extractedPackagePath, bool whatIf, bool isRepair)
            {
                var payloadPaths = info.GetPayloadSourceDestinationPaths(extractedPackagePath);

                // Custom deployment chains onto the latest earlier step: pack results when a pack
                // parser is set, base results otherwise.
                var lastDeploymentResults = this._parent._packageSet.PackParser != null ? this._packDeploymentResults : this._baseDeploymentResults;
                var results = await payloadPaths.ParallelForEachAsync(async payloadPath =>
                {
                    var currentDirInfo = new DirectoryInfo(payloadPath.Destination);
                    if (!lastDeploymentResults.TryGetValue(payloadPath.Destination, out var existingContentStatus))
                    {
                        // We probably never saw this destination because we are installing patch for a Base or Pack package
                        existingContentStatus = this.CheckExistingContent(currentDirInfo, payloadPath.Identifier, whatIf, isRepair);
                    }
                    if (existingContentStatus != PayloadDeploymentResult.Succeeded)
                    {
                        // It doesn't matter if it failed or was skipped at this point
                        return existingContentStatus;
                    }

                    UpdatePermissionUserGroupToReadExecute(payloadPath.Destination);

                    return await this.DeploySinglePayloadAsync(extractedPackagePath, payloadPath, false, whatIf);
                });

                var completedTasks = await Task.WhenAll(results);
                // These results are not stored, since no later deployment reads them.
                return IsDeploymentSuccessful(completedTasks);
            }

            private PayloadDeploymentResult CheckExistingContent(DirectoryInfo appDirectory, string payloadIdentifier, bool whatIf, bool isRepair)
            {
                // Content to be deployed will only exist if we aren't using whatIf to decrypt the payloads
                if (!appDirectory.Exists)
                {
                    _parent.OnVerbose($"The application directory {appDirectory.FullName} does not exist. It will be created.");
                }
                else if (appDirectory.EnumerateFileSystemInfos().Any())
                {
                    // A non-empty directory is cleared and reported as Succeeded when repairing or
                    // when Force overrides non-matching content; non-matching content without
                    // Force is Failed, and matching content without repair is Skipped.
                    if(isRepair)
                    {
                        this._parent.OnVerbose($"Previous application content detected at {appDirectory.FullName}. Content will be overwritten to repair.");
                    }
                    else if (!this._parent.InstallationDataMatchesPackage(payloadIdentifier))
                    {
                        if(!this._parent.Force)
                        {
                            // We won't hit this unless the user set force somewhere above this function. It should evaluate to incompatible during a GetStatus call, causing Install to fail before it gets here.
                            this._parent.OnDebug($"Non-matching application data found at {appDirectory.FullName}, but force is not set. GetStatus should be returning Incompatible for this state.");
                            return PayloadDeploymentResult.Failed;
                        }
                        this._parent.OnVerbose($"Previous application content detected at {appDirectory.FullName} that does not match the current package. It will be overwritten because the Force flag is set.");
                    }
                    else
                    {
                        this._parent.OnVerbose($"Previous application content detected at {appDirectory.FullName}. Repair not requested, so content will not be modified.");
                        // The previous content exists, but we don't care about installing on it
                        return PayloadDeploymentResult.Skipped;
                    }

                    // Clearing happens only outside whatIf; in whatIf the directory is left as is
                    // but the result is still Succeeded.
                    if (!whatIf)
                    {
                        FileSystemOperations.ClearDirectory(appDirectory.FullName, includeRoot: true);
                    }
                }
                
                // A missing or empty directory also ends here as Succeeded, so deployment goes
                // ahead.
                return PayloadDeploymentResult.Succeeded;
            }

            private void UpdatePermissionUserGroupToReadExecute(string path)
            {
                var targetDirectory = this._fileSystemInfoFactory.GetDirectory(path);
                this._parent.OnVerbose($"Updating permissions for path {targetDirectory.FullName} for Users group to Read and Execute only");
                var fileSystemOperations = new SystemFileSystemOperations();
                var security = fileSystemOperations.Security;
                // Only the builtin Users group is updated; the out flag reports whether
                // inheritance had to be disabled to limit it to Read and Execute.
                IEnumerable<string> identitiesToUpdate = new[] { security.GetBuiltinUserName() };

                security.UpdatePermissionsAllowReadExecute(targetDirectory, identitiesToUpdate, out var disableInheritance);

                if (disableInheritance)
                {
                    this._parent.OnVerbose("Disabled permissions inheritance since Users group is inheriting allow rules other than Read and Execute");
                }
            }

            private bool IsDeploymentSuccessful(IEnumerable<PayloadDeploymentResult> results)
            {
                // Skipped counts as success, and an empty set of results also gives true.
                return results.All(result => result != PayloadDeploymentResult.Failed);
            }

            private async Task<PayloadDeploymentResult> DeploySinglePayloadAsync(string rootSource, SendContentModel dirPaths, bool isBaseDeploy, bool whatIf)
            {
                string errorString = null;
                var skipContentDeployment = false;

                // need to manually copy the config after deployment because otherwise msdeploy will 
                // overwrite whatever was in there with whatever was in the payload at install time
                var configPayloadPath = FileSystemOperations.CombinePath(rootSource, ConfigDirectoryName);
                // The config source is the Config directory at the package root, shared by all
                // payloads, while the destination is the Config directory inside this payload's
                // destination.
                var configDestPath = FileSystemOperations.CombinePath(dirPaths.Destination, ConfigDirectoryName);
                bool deploySucceeded;

                // Only non-base deployments may lack a payload: when its source directory is
                // missing, only the config is copied, and the result is Skipped if that copy
                // succeeds.
                if(!isBaseDeploy && !Directory.Exists(dirPaths.Source))
                {
                    // We don't need to do any of the actual installing for this payload
                    // because the pack file didn't contain any changes for it. Instead,
                    // just copy the config directory and don't worry about msdeploy
                    skipContentDeployment = true;
                    this._parent.OnDebug($"The EpicPack did not contain content for the Payload found at {dirPaths.Source}. Skipping the attempt to copy to the application directory.");
                    this._parent.OnVerbose($"Copying Config files from {configPayloadPath} to {configDestPath}");
                    deploySucceeded = whatIf || await Task.Run(() => FileSystemOperations.RobustDirectoryCopy(configPayloadPath, configDestPath, overwriteExisting: true, errorString: out errorString));
                }
                else
                {
                    using (this._parent.SubscribeTo(this._fileSystemOperations.Directory))
                    {
                        this._parent.OnVerbose($"Moving content from {dirPaths.Source} to {dirPaths.Destination}. Copying Config files from {configPayloadPath} to {configDestPath}");
                        // Content is moved with the config directory excluded, then the config is
                        // copied with overwrite; the copy runs only if the move succeeded, and
                        // whatIf turns both into success.
                        deploySucceeded = whatIf || await Task.Run(() => {
                            return this._fileSystemOperations.Directory.RobustMoveDirectory(dirPaths.Source, dirPaths.Destination, excludedPathsFromSource: new[] { configPayloadPath })
                            && FileSystemOperations.RobustDirectoryCopy(configPayloadPath, configDestPath, overwriteExisting: true, errorString: out errorString);
                        });
                    }
                }

                if (!deploySucceeded)
                {
                    this._parent.OnError(Knowledgebase.GetDepPkgContentDeploymentError(dirPaths.Destination, this._parent));
                    // errorString is set only by the config copy, so a failed move leaves it null
                    // and no debug line is written.
                    if (!string.IsNullOrWhiteSpace(errorString))
                    {
                        this._parent.OnDebug($"Directory copy error string: {errorString}");
                    }

                    return PayloadDeploymentResult.Failed;
                }

                if (skipContentDeployment)
                {
                    return PayloadDeploymentResult.Skipped;
                }

                return PayloadDeploymentResult.Succeeded;


            }

            /// <summary>
            /// Carries one extraction's outcome from DecryptPackageAsync to the deploy loop,
            /// including the error factory to raise if deploying that package later fails.
            /// </summary>
            private class DecryptionResult
            {
                public bool Success { get; set; }
                public string Path { get; set; }
                public IPackageParser Parser { get; set; }
                public string PackageType { get; set; }
                public Func<DeploymentPackage, MessageEventArgs<ErrorData>> DeployFailure { get; set; }
            }
        }

        /// <summary>
        /// Skipped means the destination was left alone on purpose; only Failed makes a deployment
        /// unsuccessful.
        /// </summary>
        private enum PayloadDeploymentResult
        {
            Succeeded,
            Failed,
            Skipped,
        }

        #endregion

        #endregion // Uninstalling

        /// <inheritdoc/>
        protected override string GetStringRepresentation()
        {
            // Builds text such as "Base: app.zip, Pack: pack.zip, Product Id: P1" from whichever
            // parts are set, or an empty string when none are.
            var parts = new List<string>();
            // Paths holding invalid path characters are left out, so Path.GetFileName is never
            // handed them.
            var invalidFileNameChars = Path.GetInvalidPathChars();
            if (!string.IsNullOrEmpty(this?.BasePackage?.Path) && this.BasePackage.Path.IndexOfAny(invalidFileNameChars) < 0)
            {
                parts.Add($"Base: {Path.GetFileName(this.BasePackage.Path)}");
            }

            if (!string.IsNullOrEmpty(this?.PackPackage?.Path) && this.PackPackage.Path.IndexOfAny(invalidFileNameChars) < 0)
            {
                parts.Add($"Pack: {Path.GetFileName(this.PackPackage.Path)}");
            }

            if (!string.IsNullOrEmpty(this?.CustomPackPackage?.Path) && this.CustomPackPackage.Path.IndexOfAny(invalidFileNameChars) < 0)
            {
                parts.Add($"CustomPack: {Path.GetFileName(this.CustomPackPackage.Path)}");
            }

            if (!string.IsNullOrEmpty(this?.ProductId))
            {
                parts.Add($"Product Id: {this.ProductId}");
            }

            return string.Join(", ", parts);
        }

        private void ResetLazyMembers()
        {
            // A Lazy that has not produced its value is kept, because its first read will still
            // use the current state; only a used one, or none, is replaced. Example: two package
            // changes before any read leave a single Lazy.
            if(_lazyAggregatePackageInfo == null || _lazyAggregatePackageInfo.IsValueCreated)
            {
                _lazyAggregatePackageInfo = new Lazy<AggregatePackageDeploymentInfo>(GetAggregatePackageInfo);
            }
        }

        private AggregatePackageDeploymentInfo GetAggregatePackageInfo()
        {
            // Deployment info may be null here; package info always comes back non-null from
            // GetPackageInfo.
            return new AggregatePackageDeploymentInfo(this.DeploymentInfo, this.GetPackageInfo());
        }

        private PackageInfo GetPackageInfo()
        {
            // Package info comes from a valid representative parser first, otherwise from the
            // mapping in deployment info, otherwise an empty info, so the aggregate can always be
            // built.
            if(this.HasValidRepresentativeParser(out var parser))
            {
                return parser.PackageInfo;
            }
            if(this.HasValidDeploymentInfo())
            {
                var mappingPackageInfoFactory = new PackageInfoFactory();
                return mappingPackageInfoFactory.Get(this.DeploymentInfo.MappingInfo);
            }
            return new EmptyPackageInfo();
        }

        private bool HasValidRepresentativeParser(out IPackageParser parser)
        {
            if(!_packageSet.TryGetRepresentativeParser(out parser))
            {
                return false;
            }

            // Subscribing while IsValid is read forwards any events raised during validation
            // through this package.
            using (this.SubscribeTo(parser))
            {
                return parser.IsValid;
            }
        }

        private bool HasValidDeploymentInfo()
        {
            return this.DeploymentInfo != null;
        }

        /// <summary>
        /// Names used only in progress and log messages for each kind of nested installer.
        /// </summary>
        private static string GetIisApplicationReadableName(IisApplicationInstaller iisInstaller) => iisInstaller.ApplicationPath;
        private static string GetServiceReadableName(WindowsServiceInstaller installer) => installer.DisplayName;
        private static string GetShortcutReadableName(ShortcutInstaller installer) => installer.ApplicationName;

        private void EnsureIisPermissionsSet(bool whatIf)
        {
            foreach(var installer in this.IisInstallers.Values)
            {
                // Each IIS installer ensures its needed locations, with whatIf passed through.
                installer.EnsureNeededLocations(whatIf);
            }
        }
        /// <summary>
        /// Handler shared by every IIS installer, reporting that a web config is assumed to be
        /// present.
        /// </summary>
        private class ContentHandler : IContentHandler
        {
            bool IContentHandler.AssumeWebConfigPresent => true;
        }
    }
}
