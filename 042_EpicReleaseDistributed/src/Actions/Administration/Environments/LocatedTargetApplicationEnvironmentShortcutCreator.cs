using System;
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.Actions.Administration.Environments
{
    /// <summary>
    /// Shortcut Installer for an application's environment shortcuts that works on VPS for discovery by Satellite.
    /// Expands upon <see cref="ApplicationEnvironmentShortcutCreator"/> by allowing for a subgroups of another application's environment variables include. Ideal for pre/post launch.
    /// Expands further by allowing the full path to the target for the shortcut to be resolved during the install.
    /// </summary>
    internal class LocatedTargetApplicationEnvironmentShortcutCreator : ObservableOperationBase
    {
        /// <summary>
        /// The shortcut installer input data.
        /// </summary>
        private readonly IShortcutInstallerInput _shortcutInstallerInput;

        /// <summary>
        /// Environment Information for shortcut.
        /// </summary>
        private readonly ShortcutEnvironmentInformation _environmentInfo;
        /// <summary>
        /// Locator for the target which we need to execute before install it.
        /// </summary>
        private readonly IDistributedFileLocator _targetLocator;
        /// <summary>
        /// The distributed file info data used to locate the target.
        /// </summary>
        private readonly IDistributedFileInfo _targetInfo;

        /// <inheritdoc />
        public LocatedTargetApplicationEnvironmentShortcutCreator(
            IShortcutInstallerInput shortcutInstallerInput,
            System.Collections.Generic.IReadOnlyList<string> environmentIdNames,
            IDistributedFileInfo targetInfo) 
            : this(shortcutInstallerInput,
                   new ShortcutEnvironmentInformation(environmentIdNames),
                   targetInfo,
                   new DistributedFileLocator())
        {
        }

        /// <inheritdoc />
        public LocatedTargetApplicationEnvironmentShortcutCreator(
            IShortcutInstallerInput shortcutInstallerInput,
            ShortcutEnvironmentInformation environmentInfo,
            IDistributedFileInfo targetInfo) : this(shortcutInstallerInput, environmentInfo, targetInfo, new DistributedFileLocator()) { }

        /// <summary>
        /// All four arguments are required, and a null throws ArgumentNullException. The public
        /// constructors supply a DistributedFileLocator.
        /// </summary>
        internal LocatedTargetApplicationEnvironmentShortcutCreator(
            IShortcutInstallerInput shortcutInstallerInput, ShortcutEnvironmentInformation environmentInfo,
            IDistributedFileInfo targetInfo,
            IDistributedFileLocator targetLocator)
        {
            _shortcutInstallerInput = shortcutInstallerInput ?? throw new ArgumentNullException(nameof(shortcutInstallerInput));
            _environmentInfo = environmentInfo ?? throw new ArgumentNullException(nameof(environmentInfo));
            _targetLocator = targetLocator ?? throw new ArgumentNullException(nameof(targetLocator));
            _targetInfo = targetInfo ?? throw new ArgumentNullException(nameof(targetInfo));
        }

        /// <summary>
        /// Location of shortcut. Defaults to start menu.
        /// </summary>
        public ShortcutLocation Locations { get; set; } = ShortcutLocation.AllUsersStartMenu;

        /// <summary>
        /// Static command-line specifier that instructs the target how to understand environment parameters.
        /// </summary>
        public string EnvironmentParameterSpecifier { get; set; }

        /// <inheritdoc />
        public override void Execute()
        {
            string target;
            //Resolve the file's full path being careful to subscribe to the AutomationObserver
            using (SubscribeTo(_targetLocator))
            {
                // The target is resolved on each Execute, not at construction, so the shortcut
                // points to wherever the locator finds the file at install time.
                target = _targetLocator.ResolvePath(_targetInfo);
            }

            // The inner creator is built only after resolution, because it needs the concrete
            // target path.
            var shortcutAppEnv = new ApplicationEnvironmentShortcutCreator(_shortcutInstallerInput, target, _environmentInfo);

            using (SubscribeTo(shortcutAppEnv))
            {
                // Locations and the specifier are copied when Execute runs, so values set after
                // construction still apply.
                shortcutAppEnv.Locations = Locations;
                shortcutAppEnv.EnvironmentParameterSpecifier = EnvironmentParameterSpecifier;
                shortcutAppEnv.Create();
            }
        }
    }
}
