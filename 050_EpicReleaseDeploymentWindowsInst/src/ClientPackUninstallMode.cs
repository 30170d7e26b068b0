namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Controls what is removed when a client pack is uninstalled.
    /// </summary>
    public enum ClientPackUninstallMode
    {
        /// <summary>
        /// The default of a distributed client-pack job: uninstalls all packs, as <see cref="AllPacks"/> does.
        /// </summary>
        Automatic = 1,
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
