using System;
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.ActionData.WindowsInstaller;

/// <inheritdoc />
[Serializable]
public class InstallClientPackData : WindowsInstallerDataBase
{
    /// <summary>
    /// The msi sha-1 hash
    /// </summary>
    public string ClientPackFileHash { get; set; }

    /// <summary>
    /// Defaults to Automatic. Determines what behavior will be used to do the uninstall
    /// </summary>
    public ClientPackUninstallMode UninstallMode { get; set; } = ClientPackUninstallMode.Automatic;

    /// <summary>
    /// Patch for uninstalling a client pack
    /// </summary>
    public Guid? PatchCode { get; set; }
}
