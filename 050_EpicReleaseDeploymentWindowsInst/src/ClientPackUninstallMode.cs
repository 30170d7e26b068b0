namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Controls what is removed when a client pack is uninstalled.
    /// </summary>
    public enum ClientPackUninstallMode
    {
        /// <summary>
        /// Uninstalls all packs.
        /// </summary>
        AllPacks = 2,
        /// <summary>
        /// Uninstalls all packs and the base install.
        /// </summary>
        AllPacksAndBaseInstall = 3
    }
}
