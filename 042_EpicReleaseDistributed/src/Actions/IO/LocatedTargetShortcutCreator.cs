using Epic.Release.Administration.Shortcuts;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;
using Epic.Release.IO;
using System;
using System.Linq;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// An operation for creating a shortcut where the
    /// target application is located using an <see cref="IDistributedFileLocator"/>.
    /// </summary>
    internal class LocatedTargetShortcutCreator : ObservableOperationBase
    {
        #region Fields

        /// <summary>
        /// The <see cref="IShortcutInstallerInput"/> used to create shortcuts.
        /// </summary>
        private readonly IShortcutInstallerInput _shortcutInstallerInput;

        /// <summary>
        /// The <see cref="IDistributedFileLocator"/> used to determine the target of the shortcut.
        /// </summary>
        private readonly IDistributedFileLocator _targetLocator;

        /// <summary>
        /// The <see cref="IDistributedFileInfo"/> used to resolve the file targeted by the shortcut.
        /// </summary>
        private readonly IDistributedFileInfo _targetInfo;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocatedTargetShortcutCreator"/> class.
        /// </summary>
        /// <param name="shortcutInstallerInput">The <see cref="IShortcutInstallerInput"/> used to create shortcuts.</param>
        /// <param name="targetInfo">The <see cref="IDistributedFileInfo"/> used to resolve the file targeted by the shortcut.</param>
        /// <exception cref="ArgumentNullException"><paramref name="shortcutInstallerInput"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="targetInfo"/> is <see langword="null"/>.</exception>
        public LocatedTargetShortcutCreator(IShortcutInstallerInput shortcutInstallerInput, IDistributedFileInfo targetInfo) : this(shortcutInstallerInput, targetInfo, new DistributedFileLocator())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocatedTargetShortcutCreator"/> class with a custom <see cref="IDistributedFileLocator"/>.
        /// </summary>
        /// <param name="shortcutInstallerInput">The <see cref="IShortcutInstallerInput"/> used to create shortcuts.</param>
        /// <param name="targetInfo">The <see cref="IDistributedFileInfo"/> used to resolve the file targeted by the shortcut.</param>
        /// <param name="targetLocator">The <see cref="IDistributedFileLocator"/> used to determine the target of the shortcut.</param>
        /// <exception cref="ArgumentNullException"><paramref name="shortcutInstallerInput"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="targetInfo"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="targetLocator"/> is <see langword="null"/>.</exception>
        internal LocatedTargetShortcutCreator(IShortcutInstallerInput shortcutInstallerInput, IDistributedFileInfo targetInfo, IDistributedFileLocator targetLocator)
        {
            // All three dependencies are required, so a creator never exists without a locator or
            // target description.
            _shortcutInstallerInput = shortcutInstallerInput ?? throw new ArgumentNullException(nameof(shortcutInstallerInput));
            _targetLocator = targetLocator ?? throw new ArgumentNullException(nameof(targetLocator));
            _targetInfo = targetInfo ?? throw new ArgumentNullException(nameof(targetInfo));
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="ShortcutLocation"/> where shortcuts should be created.
        /// </summary>
        public ShortcutLocation Locations { get; set; } = ShortcutLocation.AllUsersDesktop;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Executes the provided operation.
        /// </summary>
        /// <exception cref="OperationExecutionException">An error occurred during execution.</exception>
        public override void Execute()
        {
            // Checked before the target is resolved, so an empty location set only warns and never
            // reports a resolution failure.
            if (!Locations.GetLocationsSet().Any())
            {
                OnWarning("No shortcuts were created because no locations were specified");
                return;
            }

            string resolvedShortcutTargetPath = string.Empty;
            try
            {
                // Resolved once and shared by every location. If it throws, the error is reported,
                // no shortcut is created anywhere, and Execute returns without rethrowing.
                resolvedShortcutTargetPath = _targetLocator.ResolvePath(_targetInfo);
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetShortcutTargetLocationNotResolvedError(e));
                OnDebug(e);
                return;
            }

            // Nothing in this loop catches, so an exception at one location, including a failed
            // icon lookup, ends the loop and later locations get no shortcut.
            foreach (var location in Locations.GetLocationsSet())
            {
                ManageAtLocation(location, resolvedShortcutTargetPath);
            }
        }

        /// <summary>
        /// Manages the shortcut at the given <see cref="ShortcutLocation"/>.
        /// </summary>
        /// <param name="location">The location of the shortcut.</param>
        /// <param name="targetPath">The target of the shortcut.</param>
        /// <exception cref="OperationExecutionException">An error occurred during execution.</exception>
        internal virtual void ManageAtLocation(ShortcutLocation location, string targetPath)
        {
            // A fresh installer per location, so settings made for one location never carry over
            // to the next.
            ShortcutInstaller installer = GetShortcutInstaller();

            // The subscription is disposed after the install, so this operation relays the
            // installer's events only while this one location is handled.
            using (SubscribeTo(installer))
            {
                installer.Location = location;
                installer.TargetPath = targetPath;

                var installable = installer.AsInstallable();
                InstallInstallable(installable);
            }
        }

        /// <summary>
        /// Installs the provided <see cref="IInstallable"/>.
        /// </summary>
        /// <param name="installable">The <see cref="IInstallable"/> that will be installed.</param>
        /// <returns>A <see cref="InstallationStatus"/> indicating status of the installation after execution.</returns>
        /// <exception cref="InstallationException">An error occurred during installation.</exception>
        /// <exception cref="UnsupportedPlatformException">Installation was not supported on the platform being installed.</exception>
        internal virtual InstallationStatus InstallInstallable(IInstallable installable)
        {
            // Internal and virtual so a derived type can replace the install step.
            // ManageAtLocation does not check the returned status.
            return installable.Install(false, false);
        }

        /// <summary>
        /// Gets an instance of <see cref="ShortcutInstaller"/> used to create and manage shortcuts.
        /// </summary>
        /// <returns>An instance of <see cref="ShortcutInstaller"/> used to create and manage shortcuts.</returns>
        private ShortcutInstaller GetShortcutInstaller()
        {
            // With no relative icon path the caller's input is used unchanged, including any
            // IconPath already set on it.
            if (string.IsNullOrEmpty(_shortcutInstallerInput.RelativeIconPath))
            {
                return new ShortcutInstaller(_shortcutInstallerInput, new ShortcutOperations());
            }

            // The icon is located with the target's own registry and directory settings; only the
            // relative file path differs. For example, a target of bin\app.exe and an icon of
            // res\app.ico resolve under the same located directory.
            DistributedFileInfo iconInfo = new DistributedFileInfo
            {
                DefaultToSameDriveAsAgent = _targetInfo.DefaultToSameDriveAsAgent,
                DirectoryPath = _targetInfo.DirectoryPath,
                RegistryHive = _targetInfo.RegistryHive,
                RegistryKeyPath = _targetInfo.RegistryKeyPath,
                RegistryKeyValueName = _targetInfo.RegistryKeyValueName,
                RegistryView = _targetInfo.RegistryView,
                RelativeFilePath = _shortcutInstallerInput.RelativeIconPath
            };

            // Not wrapped in a try, so a failed icon lookup goes to the caller instead of being
            // reported through OnError.
            string resolvedIconPath = _targetLocator.ResolvePath(iconInfo);

            // A new input is built so IconPath holds the resolved absolute path. Only the name,
            // comment, parameters and folder are copied; other values of the original input do not
            // reach this installer.
            return new ShortcutInstaller(new ShortcutInstallerInput(_shortcutInstallerInput.ApplicationName)
            {
                IconPath = resolvedIconPath,
                IdentifyingComment = _shortcutInstallerInput.IdentifyingComment,
                Parameters = _shortcutInstallerInput.Parameters,
                ShortcutFolder = _shortcutInstallerInput.ShortcutFolder,
            }, new ShortcutOperations());
        }

        #endregion Methods
    }
}
