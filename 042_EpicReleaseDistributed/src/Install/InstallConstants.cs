/*
 * Collects the registry value names, paths and timeouts shared by the install code.
 * AlterInstallExecuterBase, InstallationStatusHelper and WriteTelemetryAgentDataDirectoryHelper
 * pass several of these names to a registry module. The rest are key paths, a task name and fixed
 * durations.
 */
using System;

namespace Epic.Release.Distributed.Install;

public static class InstallConstants
{
    /// <summary>
    /// RegistryKeyName below spells out this root joined with DistributedRegSubKey, so changing one
    /// without the other makes them disagree.
    /// </summary>
    public const string RegistryRoot = "SOFTWARE\\Epic Systems Corporation";
    public const string DistributedRegSubKey = "Satellite";

    public const string ProgramDataRegNode = "ProgramDataPath";
    /// <summary>
    /// AlterInstallExecuterBase writes the run outcome here: InstallCompletedSuccessValue on
    /// success, otherwise the failing status code as an integer.
    /// </summary>
    public const string InstallCompletedRegNode = "InstallCompleted";
    /// <summary>
    /// Holds the InstallationStatus flags as a single int. InstallationStatusHelper treats a
    /// missing value as NotInstalled.
    /// </summary>
    public const string InstallationStatusRegNode = "InstallationStatus";
    public const int InstallCompletedSuccessValue = 1;
    public const string RegistryKeyName = "SOFTWARE\\Epic Systems Corporation\\Satellite";
    /// <summary>
    /// WriteTelemetryAgentDataDirectoryHelper reads this value to find the drive the agent is
    /// installed on.
    /// </summary>
    public const string InstallPathRegNode = "Path";
    public const string ApiRegistryKeyNode = "Api";
    public const string ApiVersionsRegNode = "SupportedVersions";
    public const string SupportedApiVersions = "2";

    /// <summary>
    /// WriteTelemetryAgentDataDirectoryHelper writes this value name under the Api key as a string
    /// literal, not through this constant.
    /// </summary>
    public const string TelemetryAgentDataDirectoryRegNode = "TelemetryAgentDataDirectory";

    public const string KuiperInternalURLs = "KuiperInternalURLs";
    public const string KuiperExternalURLs = "KuiperExternalURLs";
    public const string KuiperNewInternalURLs = "KuiperNewInternalURLs";
    public const string KuiperNewExternalURLs = "KuiperNewExternalURLs";
    public const string ActivationKey = "ActivationKey";
    public const string KuiperPublicKey = "KuiperPublicKey";
    public const string ClientGuid = "ClientGuid";
    public const string RequestedMachineGuid = "RequestedMachineGuid";
    public const string IV = "IV";
    public const string PrivateKey = "PrivateKey";
    public const string PublicKey = "PublicKey";
    public const string RunTypeRegNode = "RunType";
    public const string SystemPulseUrlRegNode = "SystemPulseUrl";
    public const string SystemPulseRegKeyRegNode = "SystemPulseRegKey";
    public const string SettingsDownloadedRegNode = "SettingDownloaded";
    public const string LifecycleEnabledRegNode = "LifecycleEnabled";

    public const string VersionRegNode = "Version";
    public const string SvnRevisionRegNode = "SvnRevision";
    public const string SourceRevisionRegNode = "SourceRevision";
    public const string CheckInIntervalRegNode = "CheckInInterval";
    public const string UseCheckInCountersRegNode = "UseCheckInCounters";
    internal const int SvnReleaseNumber = 0;

    internal const string AddRemKeyPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
    internal const string SchTaskName = "Epic Satellite";
    public const string WindowsInstallLogModes = "WindowsInstallLogModes";
    public const string SystemInformationLastReportNode = "SystemInformationLastReport";

    public static readonly string UpdateStatus = "UpdateStatus_";
    /// <summary>
    /// Built once at type initialization. Its last segment matches ApiRegistryKeyNode.
    /// </summary>
    public static readonly string ApiRegistryPath = $"{RegistryKeyName}\\Api";

    /// <summary>
    /// These are TimeSpan values, so they must be static readonly rather than const.
    /// SecondsForCleanup is a plain count of seconds instead.
    /// </summary>
    internal static readonly TimeSpan installTimeout = TimeSpan.FromSeconds(10);
    internal static readonly TimeSpan runTimeout = TimeSpan.FromSeconds(5);
    internal static readonly TimeSpan uninstallTimeout = TimeSpan.FromSeconds(10);
    internal const int SecondsForCleanup = 10;
}
