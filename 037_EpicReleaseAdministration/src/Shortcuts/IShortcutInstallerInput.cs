namespace Epic.Release.Administration.Shortcuts
{
    /// <summary>
    /// Represents operations needed during a <see cref="ShortcutInstaller"/> install
    /// </summary>
    public interface IShortcutInstallerInput
    {
        /// <summary>
        /// Gets the Name for the application shortcut
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Gets the Icon path to use with the shortcut
        /// </summary>
        string IconPath { get; }

        /// <summary>
        /// Gets the Parameters to pass when the shortcut is used
        /// </summary>
        string Parameters { get; }

        /// <summary>
        /// Gets the folder that will house the input shortcut
        /// Example: C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Test\
        /// </summary>
        string ShortcutFolder { get; }

        /// <summary>
        /// Gets the comment to help identify the shortcut
        /// </summary>
        string IdentifyingComment { get; }

        /// <summary>
        /// Gets the feature-relative path of the icon to be read and installed on the machine
        /// </summary>
        string RelativeIconPath { get; }
    }
}
