using System;
using System.Collections.Generic;

namespace Epic.Release.Administration.Shortcuts
{
    /// <summary>
    /// Maps a single ShortcutLocation flag to a base folder whose environment variables are still
    /// unexpanded. Callers must expand them. The startup folder lies inside the start-menu folder,
    /// so a start-menu shortcut with ShortcutFolder "Startup" lands in the same place as the
    /// startup location.
    /// </summary>
    public static class ShortcutLocationExtensions
    {
        /// <summary>
        /// Shortcut folder for All Users Start Menu.
        /// </summary>
        private const string AllUsersStartMenuFolder = @"%PROGRAMDATA%\Microsoft\Windows\Start Menu\Programs";
        
        /// <summary>
        /// Shortcut folder for All Users Desktop.
        /// </summary>
        private const string AllUsersDesktopFolder = @"%PUBLIC%\Desktop";

        /// <summary>
        /// Shortcut folder for All Users Startup.
        /// </summary>
        private const string AllUsersStartupFolder = @"%PROGRAMDATA%\Microsoft\Windows\Start Menu\Programs\Startup";

        /// <summary>
        /// Returns an enumerable of each unique location in a set of locations expressed as a flags enum value.
        /// </summary>
        /// <param name="locations">The shortcut locations expressed as a flags enum value.</param>
        /// <returns>The set of unique locations; otherwise, an empty collection.</returns>
        public static IReadOnlyCollection<ShortcutLocation> GetLocationsSet(this ShortcutLocation locations)
        {
            List<ShortcutLocation> locationsSet = new List<ShortcutLocation>();

            // Every defined member whose bits are all contained in the value is listed. Because
            // HasFlag is true for zero, a zero-valued member, if one is defined, would be listed
            // for every value.
            foreach (object currentLocationObject in Enum.GetValues(typeof(ShortcutLocation)))
            {
                ShortcutLocation currentLocation = (ShortcutLocation)currentLocationObject;
                if (locations.HasFlag(currentLocation))
                {
                    locationsSet.Add(currentLocation);
                }
            }

            // The list is empty when no defined member matches.
            return locationsSet;
        }

        /// <summary>
        /// Returns the relative base folder for a shortcut location.
        /// </summary>
        /// <param name="location">The shortcut location.</param>
        /// <returns>The base folder.</returns>
        /// <exception cref="ArgumentException">
        /// The location value indicates that no location or more than one location has been chosen and location values 
        /// can be retrieved with the GetLocationsSet method.
        /// </exception>
        public static string GetBaseFolder(this ShortcutLocation location)
        {
            // This repeats the single-flag check of ShortcutInstaller.Location because the
            // extension can be called on any value.
            int locationsLength = location.GetLocationsSet().Count;
            if (locationsLength < 1)
            {
                throw new ArgumentException(
                    $"No location was specified in the input value {(int)location}",
                    nameof(location));
            }
            else if (locationsLength > 1)
            {
                throw new ArgumentException(
                    $"More than one location flag was specified, " +
                    $"but this method only supports one flag location. Input value: {location}",
                    nameof(location));
            }

            switch (location)
            {
                case ShortcutLocation.AllUsersDesktop:
                    return ShortcutLocationExtensions.AllUsersDesktopFolder;
                case ShortcutLocation.AllUsersStartMenu:
                    return ShortcutLocationExtensions.AllUsersStartMenuFolder;
                case ShortcutLocation.AllUsersStartup:
                    return ShortcutLocationExtensions.AllUsersStartupFolder;
                default:
                    // Reached by a single defined flag that has no folder mapping above.
                    throw new ArgumentException($"Value not recognized {location}", nameof(location));
            }
        }
    }
}
