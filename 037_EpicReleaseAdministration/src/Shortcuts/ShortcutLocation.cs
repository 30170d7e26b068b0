using System;

namespace Epic.Release.Administration.Shortcuts
{
    /// <summary>
    /// Enumerates possible locations for installing a shortcut
    /// This enumeration has the <see cref="FlagsAttribute"/> that allows a
    /// bitwise combination of its member values.
    /// </summary>
    [Flags]
    public enum ShortcutLocation
    {
        /// <summary>
        /// Start menu - All users
        /// </summary>
        AllUsersStartMenu = 1,

        /// <summary>
        /// Desktop (for all users)
        /// </summary>
        AllUsersDesktop = 2,

        /// <summary>
        /// Launch at user login - All users
        /// </summary>
        AllUsersStartup = 4
    }
}
