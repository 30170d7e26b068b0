using System;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Administration.Shortcuts
{
    /// <summary>
    /// Creates one shortcut to an application for each of its environments, at each of the chosen locations: the
    /// shortcut is named "application (environment)" and runs the application with the input's parameters followed
    /// by the environment parameter specifier and the environment.
    /// </summary>
    public class ApplicationEnvironmentShortcutCreator : AutomationObservableBase
    {
        private readonly IShortcutInstallerInput _input;
        private readonly string _targetPath;
        private readonly ShortcutEnvironmentInformation _environmentInfo;
        private readonly IShortcutOperations _shortcutOperations;

        public ApplicationEnvironmentShortcutCreator(IShortcutInstallerInput input, string targetPath, ShortcutEnvironmentInformation environmentInfo)
            : this(input, targetPath, environmentInfo, new ShortcutOperations())
        {
        }

        internal ApplicationEnvironmentShortcutCreator(IShortcutInstallerInput input, string targetPath, ShortcutEnvironmentInformation environmentInfo, IShortcutOperations shortcutOperations)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _targetPath = targetPath;
            _environmentInfo = environmentInfo ?? throw new ArgumentNullException(nameof(environmentInfo));
            _shortcutOperations = shortcutOperations ?? throw new ArgumentNullException(nameof(shortcutOperations));
        }

        public ShortcutLocation Locations { get; set; } = ShortcutLocation.AllUsersStartMenu;

        /// <summary>
        /// What precedes the environment on the application's command line (such as "/env=").
        /// </summary>
        public string EnvironmentParameterSpecifier { get; set; }

        public void Create()
        {
            foreach (string environment in _environmentInfo.EnvironmentIdNames)
            {
                var input = new ShortcutInstallerInput($"{_input.ApplicationName} ({environment})")
                {
                    IconPath = _input.IconPath,
                    Parameters = ($"{_input.Parameters} {EnvironmentParameterSpecifier}{environment}").Trim(),
                    ShortcutFolder = _input.ShortcutFolder,
                    IdentifyingComment = _input.IdentifyingComment
                };
                foreach (ShortcutLocation location in Locations.GetLocationsSet())
                {
                    var installer = new ShortcutInstaller(input, _shortcutOperations) { Location = location, TargetPath = _targetPath };
                    using (SubscribeTo(installer))
                    {
                        installer.AsInstallable().Install(false, false);
                    }
                }
            }
        }
    }
}
