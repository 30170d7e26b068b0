using System;

namespace Epic.Release.Distributed.ActionData.WindowsInstaller;

/// <summary>
/// Installer msi installer distributed action data.  Installs Windows installer msi that has been downloaded.
/// </summary>
/// <inheritdoc />
[Serializable]
public class InstallMsiData : WindowsInstallerDataBase
{
    /// <summary>
    /// Is this a third party
    /// </summary>
    public bool ThirdParty { get; set; }
}
