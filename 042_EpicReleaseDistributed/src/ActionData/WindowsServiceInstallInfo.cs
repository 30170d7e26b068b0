using System.Security;
using System.ServiceProcess;
using Epic.Release.Administration.Service;
using Epic.Release.Service;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
///     Data class to contain information to create a windows service.
/// </summary>
public class WindowsServiceInstallInfo : IWindowsServiceInstallInfo
{
    /// <inheritdoc />
    public string Name { get; set; }

    /// <inheritdoc />
    public string DisplayName { get; set; }

    /// <inheritdoc />
    public ServiceAccount ServiceAccount { get; set; }

    /// <inheritdoc />
    public ServiceStartMode ServiceStartMode { get; set; }

    /// <inheritdoc />
    public string ServiceParameters { get; set; }

    /// <inheritdoc />
    public ServiceFailureActionSettings FailureActionSettings { get; set; }

    /// <inheritdoc />
    public bool? DelayedAutoStart { get; set; }

    /// <inheritdoc />
    public bool? RunFailureActionsOnNonCrashFailures { get; set; }

    /// <inheritdoc />
    public string Path { get; set; }

    /// <inheritdoc />
    public string ServiceAccountUsername { get; set; }

    /// <inheritdoc />
    public SecureString ServiceAccountPassword { get; set; }
}
