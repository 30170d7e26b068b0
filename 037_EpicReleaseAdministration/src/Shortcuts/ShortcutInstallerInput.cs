using System;

namespace Epic.Release.Administration.Shortcuts
{
    /// <summary>
    /// Contains data describing the options for a shortcut installer.
    /// </summary>
    public class ShortcutInstallerInput : IShortcutInstallerInput
    {
        /// <summary>
        /// The icon path that applies to the shortcut.
        /// </summary>
        private string _iconPath = string.Empty;

        /// <summary>
        /// The parameters to be applied to the shortcut.
        /// </summary>
        private string _parameters = string.Empty;

        /// <summary>
        /// The relative folder path to install the shortcut to.
        /// </summary>
        private string _shortcutFolder = string.Empty;

        /// <summary>
        /// A comment added to the end of the shortcut description that will be used to determine if shortcuts can be 
        /// deleted. For example, uninstalling application ABC version 1.1, will not delete a shortcut to application 
        /// ABC version 2.0.
        /// </summary>
        private string _identifyingComment = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShortcutInstallerInput"/> class.
        /// </summary>
        /// <param name="applicationName">
        /// The name of the application, or a template to be expanded, that the shortcut is applying to.
        /// </param>
        public ShortcutInstallerInput(
            string applicationName)
        {
            // Null, empty and whitespace-only names are all rejected with ArgumentNullException.
            // The name becomes the .lnk file name and the start of the description.
            if (string.IsNullOrWhiteSpace(applicationName))
            {
                throw new ArgumentNullException(nameof(applicationName));
            }

            ApplicationName = applicationName;
        }

        /// <summary>
        /// Gets the name of the application, or a template to be expanded, that the shortcut is applying to.
        /// </summary>
        public string ApplicationName { get; }

        /// <summary>
        /// Gets or sets the icon path that applies to the shortcut.
        /// </summary>
        public string IconPath
        {
            get
            {
                return _iconPath;
            }

            set
            {
                // The setters below store null as an empty string, so these properties never
                // return null. ShortcutInstaller tests IconPath with IsNullOrEmpty, so null and
                // empty behave the same there.
                _iconPath = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the parameters to be applied to the shortcut.
        /// </summary>
        public string Parameters
        {
            get
            {
                return _parameters;
            }

            set
            {
                _parameters = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the relative folder path to install the shortcut to.
        /// </summary>
        public string ShortcutFolder
        {
            get
            {
                return _shortcutFolder;
            }

            set
            {
                _shortcutFolder = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets a comment added to the end of the shortcut description that will be used to determine if 
        /// shortcuts can be deleted. For example, uninstalling application ABC version 1.1, will not delete 
        /// a shortcut to application ABC version 2.0.
        /// </summary>
        public string IdentifyingComment
        {
            get
            {
                return _identifyingComment;
            }

            set
            {
                // At uninstall this value is used as a regular expression. If it is empty or
                // whitespace, the description check is skipped and the shortcut is deleted
                // whenever its file exists.
                _identifyingComment = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets the relative path to the icon.
        /// NOTE: DEPRECATED PROPERTY. RelativeIconPath is no longer used to specify shortcut icon paths.
        /// </summary>
        public string RelativeIconPath { get { return string.Empty; } }
    }
}
