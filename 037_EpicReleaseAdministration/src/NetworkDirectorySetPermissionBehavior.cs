using System.Security.AccessControl;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Defines an indicator of the desired behavior related to setting cache directory permissions
    /// if the permissions are not already set on the network directory.
    /// </summary>
    public enum NetworkDirectorySetPermissionBehavior
    {
        /// <summary>
        /// Throws an error when the permissions are not already set on the network directory.
        /// Used with the <see cref="AppUpdateNetworkDirectory" /> type.
        /// </summary>
        ErrorOnFailure = 1,

        /// <summary>
        /// Logs a warning when the permissions are not already set on the network directory.
        /// Used with the <see cref="AppUpdateNetworkDirectory" /> type.
        /// </summary>
        WarningOnFailure = 2,

        /// <summary>
        /// Skips setting the network permissions.
        /// Used with the <see cref="AppUpdateNetworkDirectory" /> type.
        /// </summary>
        Skip = 3
    }
}
