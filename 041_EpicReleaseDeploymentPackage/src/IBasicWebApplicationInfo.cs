using Epic.Release.Administration.Web;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// The settings of one web application of a deployment package.
    /// </summary>
    public interface IBasicWebApplicationInfo {
        int AppPoolRecycleTime { get; }
        string WebApplicationId { get; }
        string WebsiteName { get; }
        string ApplicationRootPath { get; }
        SslFlagOptions SslFlagOption { get; }
        bool Use32BitAppPool { get; }
        bool SkipNtfsPermissionSetup { get; }
        bool SkipMachineKeySetup { get; }
        bool GenerateStaticMachineKeys { get; }
        string MachineDecryptionKey { get; }
        MachineKeyValidationAlgorithm MachineValidationAlgorithm { get; }
        string MachineValidationKey { get; }
        bool DisableAppPoolRecycle { get; }
        int? ApplicationPoolPrivateMemoryLimitKB { get; }
        int? ApplicationPoolRapidFailProtectionMaxCrashes { get; }
        string WebConfigEnvironmentSettingKey { get; }
        string TraceXDirectory { get; }
        bool? UseWindowsAuthentication { get; }
        bool? UseAnonymousAuthentication { get; }
        bool? AllowSubDirConfig { get; }
    }
}
