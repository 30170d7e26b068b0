using Epic.Release.Administration.Shortcuts;
using Epic.Release.Distributed.IO;
using Microsoft.Win32;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Represents a recipe or configuration for creating a shortcut whose
    /// target is based on a <see cref="DistributedFileInfo"/>.
    /// </summary>
    public class LocatedTargetShortcutModel : IShortcutInstallerInput, IDistributedFileInfo
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocatedTargetShortcutModel"/> class.
        /// </summary>
        public LocatedTargetShortcutModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocatedTargetShortcutModel"/> class.
        /// </summary>
        /// <param name="location">The <see cref="ShortcutLocation"/> where the shortcut should be placed.</param>
        /// <param name="shortcutName">The name of the shortcut.</param>
        /// <param name="shortcutFolder">The folder that should contain the shortcut.</param>
        /// <param name="installedByComment">An identifying comment for the shortcut.</param>
        /// <param name="relativeFilePath">The file path relative to the directory path.</param>
        /// <param name="defaultToSameDriveAsAgent">A value indicating whether the path should default to the same drive Agent is located on.</param>
        /// <param name="registryHive">The <see cref="RegistryHive"/> that contains that store the directory path.</param>
        /// <param name="registryKeyPath">The registry key that contains the value that represents the directory path.</param>
        /// <param name="registryView">The <see cref="RegistryView"/> the registry associated with the specified hive.</param>
        /// <param name="registryKeyValueName">The name of the registry value that represents the directory path.</param>
        public LocatedTargetShortcutModel(ShortcutLocation location, string shortcutName, string shortcutFolder, string installedByComment,
            string relativeFilePath, bool defaultToSameDriveAsAgent, RegistryHive registryHive, string registryKeyPath, RegistryView registryView, string registryKeyValueName)
        {
            // Empty as well as null names throw ArgumentNullException. The parameterless
            // constructor skips these checks, so instances built through it may carry an empty
            // name or path.
            if (string.IsNullOrEmpty(shortcutName))
            {
                throw new System.ArgumentNullException(nameof(shortcutName));
            }

            // Required because it becomes the IDistributedFileInfo relative file path that the
            // locator resolves to the shortcut's target.
            if (string.IsNullOrEmpty(relativeFilePath))
            {
                throw new System.ArgumentNullException(nameof(relativeFilePath));
            }

            // This constructor sets no icon, parameters or directory path. RelativeIconPath stays
            // null, so the creator uses this model as its input without resolving an icon.
            Locations = location;
            ApplicationName = shortcutName;
            ShortcutFolder = shortcutFolder;
            IdentifyingComment = installedByComment;

            // Target location values are stored under TargetDirectory names and read back through
            // the explicit IDistributedFileInfo members below. TargetDirectoryPath is not set here
            // and stays null.
            TargetDirectoryRelativeFilePath = relativeFilePath;
            TargetDirectoryDefaultToSameDriveAsAgent = defaultToSameDriveAsAgent;
            TargetDirectoryRegistryHive = registryHive;
            TargetDirectoryRegistryKeyPath = registryKeyPath;
            TargetDirectoryRegistryView = registryView;
            TargetDirectoryRegistryKeyValueName = registryKeyValueName;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="ShortcutLocation"/> where shortcuts should be created.
        /// </summary>
        public ShortcutLocation Locations { get; set; }

        /// <summary>
        /// Gets or sets the environment parameter specifier to use with the shortcut.
        /// </summary>
        public string EnvironmentParameterSpecifier { get; set; } = "env=";

        /// <summary>
        /// Gets or sets the name of the application represented by this shortcut.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets or sets the absolute filename and path of the icon to display for the shortcut.
        /// </summary>
        public string IconPath { get; set; }

        /// <summary>
        /// Gets or sets the parameters used by the file when it is started by the shortcut.
        /// </summary>
        public string Parameters { get; set; }

        /// <summary>
        /// Gets or sets the shortcut directory exposed to the user to represent this specific shortcut.
        /// This is a subfolder within the main shortcut directory as defined by <see cref="ShortcutLocation"/>.
        /// </summary>
        public string ShortcutFolder { get; set; }

        /// <summary>
        /// Gets or sets the identifying comment for the shortcut.
        /// </summary>
        public string IdentifyingComment { get; set; }

        /// <summary>
        /// Gets or sets the relative icon path for the shortcut.
        /// </summary>
        public string RelativeIconPath { get; set; }

        /// <summary>
        /// Gets or sets the target directory path.
        /// </summary>
        /// <remarks>The property name is only different for
        /// serialization purposes.</remarks>
        public string TargetDirectoryPath { get; set; }

        /// <summary>
        /// Gets or sets the registry hive of the registry key containing the location for the target.
        /// </summary>
        public RegistryHive TargetDirectoryRegistryHive { get; set; }

        /// <summary>
        /// Gets or sets the registry view of the registry key containing the location for the target.
        /// </summary>
        public RegistryView TargetDirectoryRegistryView { get; set; }

        /// <summary>
        /// Gets or sets the registry key containing the location for the target.
        /// </summary>
        public string TargetDirectoryRegistryKeyPath { get; set; }

        /// <summary>
        /// Gets or sets the name of the registry value containing the location for the target.
        /// </summary>
        public string TargetDirectoryRegistryKeyValueName { get; set; }

        /// <summary>
        /// Gets or sets the relative path of the target directory.
        /// </summary>
        public string TargetDirectoryRelativeFilePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the target directory should default to the same drive on which Agent is installed.
        /// </summary>
        public bool TargetDirectoryDefaultToSameDriveAsAgent { get; set; }

        /// <summary>
        /// Explicit implementations are not public properties of this class, so only the
        /// TargetDirectory names appear to a serializer; each one forwards to its public
        /// counterpart. Renaming a public property changes the serialized form.
        /// </summary>
        string IDistributedFileInfo.DirectoryPath => TargetDirectoryPath;

        RegistryHive IDistributedFileInfo.RegistryHive => TargetDirectoryRegistryHive;

        RegistryView IDistributedFileInfo.RegistryView => TargetDirectoryRegistryView;

        string IDistributedFileInfo.RegistryKeyPath => TargetDirectoryRegistryKeyPath;

        string IDistributedFileInfo.RegistryKeyValueName => TargetDirectoryRegistryKeyValueName;

        string IDistributedFileInfo.RelativeFilePath => TargetDirectoryRelativeFilePath;

        bool IDistributedFileInfo.DefaultToSameDriveAsAgent => TargetDirectoryDefaultToSameDriveAsAgent;

        /// <summary>
        /// Fixed at false with no property to change it, so every locator call for this model gets
        /// the same value.
        /// </summary>
        bool IDistributedFileInfo.ContinueOnMissingRegistry => false;

        #endregion Properties
    }
}
