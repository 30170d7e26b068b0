namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Indicates an installation status/state.
    /// </summary>
    public enum InstallStatus : int
    {
        /// <summary>
        /// Compatible (2) is separate from Installed (1), so code cannot treat non-zero as meaning
        /// "installed".
        /// </summary>
        NotInstalled = 0,
        Installed = 1,
        Compatible = 2
    }
}
