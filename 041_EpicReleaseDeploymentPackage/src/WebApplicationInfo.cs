/*
 * Rebuilds a web application deployment description from a PowerShell PSObject by reading each
 * named property and copying it onto a new WebApplicationInfo. Identity comes from the web
 * application id and site name, which go to the base constructor. The other settings are set
 * through an object initializer. The class adds only the application pool credential to what it
 * inherits from WebApplicationInfoBase.
 */
using System.Management.Automation;
using Epic.Release.Administration.Web;
using Epic.Release.Remoting;

namespace Epic.Release.Deployment.Package
{
    public class WebApplicationInfo : WebApplicationInfoBase, IWebApplicationInfo
    {
        /// <summary>
        /// Each string key must match the property name in the serialized object exactly, for
        /// example "WebsiteName" with a lowercase s. A different spelling reads a different
        /// property from the PSObject.
        /// </summary>
        internal static IWebApplicationInfo Rehydrate(PSObject deserializedObject)
        {
            var webApplicationId = deserializedObject.GetPropertyOrDefault<string>("WebApplicationId");
            var webSiteName = deserializedObject.GetPropertyOrDefault<string>("WebsiteName");

            return new WebApplicationInfo(webApplicationId, webSiteName)
            {
                ApplicationRootPath = deserializedObject.GetPropertyOrDefault<string>("ApplicationRootPath"),
                ApplicationPoolCredential = deserializedObject.GetPropertyOrDefault<PSCredential>("ApplicationPoolCredential"),
                SslFlagOption = deserializedObject.GetPropertyOrDefault<SslFlagOptions>("SslFlagOption"),
                Use32BitAppPool = deserializedObject.GetPropertyOrDefault<bool?>("Use32BitAppPool").Value,
                GenerateStaticMachineKeys = deserializedObject.GetPropertyOrDefault<bool?>("GenerateStaticMachineKeys").Value,
                MachineDecryptionKey = deserializedObject.GetPropertyOrDefault<string>("MachineDecryptionKey"),
                MachineValidationAlgorithm = deserializedObject.GetPropertyOrDefault<MachineKeyValidationAlgorithm>("MachineValidationAlgorithm", default(MachineKeyValidationAlgorithm)),
                MachineValidationKey = deserializedObject.GetPropertyOrDefault<string>("MachineValidationKey"),
                DisableAppPoolRecycle = deserializedObject.GetPropertyOrDefault<bool>("DisableAppPoolRecycle", false),
                AppPoolRecycleTime = deserializedObject.GetPropertyOrDefault<int>("AppPoolRecycleTime"),
                ApplicationPoolPrivateMemoryLimitKB = deserializedObject.GetPropertyOrDefault<int?>("ApplicationPoolPrivateMemoryLimitKB"),
                ApplicationPoolRapidFailProtectionMaxCrashes = deserializedObject.GetPropertyOrDefault<int?>("ApplicationPoolRapidFailProtectionMaxCrashes"),
                SkipNtfsPermissionSetup = deserializedObject.GetPropertyOrDefault<bool?>("SkipNtfsPermissionSetup").Value,
                WebConfigEnvironmentSettingKey = deserializedObject.GetPropertyOrDefault<string>("WebConfigEnvironmentSettingKey"),
                TraceXDirectory = deserializedObject.GetPropertyOrDefault<string>("TraceXDirectory"),
                UseWindowsAuthentication = deserializedObject.GetPropertyOrDefault<bool?>("UseWindowsAuthentication"),
                UseAnonymousAuthentication = deserializedObject.GetPropertyOrDefault<bool?>("UseAnonymousAuthentication"),
                AllowSubDirConfig = deserializedObject.GetPropertyOrDefault<bool?>("AllowSubDirConfig"),
                SkipMachineKeySetup = deserializedObject.GetPropertyOrDefault<bool>("SkipMachineKeySetup", false)
            };
        }

        public WebApplicationInfo(string webApplicationId, string webSiteName) : base(webApplicationId, webSiteName) { }

        /// <summary>
        /// Typed as PSCredential, so it holds PowerShell's user name and SecureString password pair
        /// as one value.
        /// </summary>
        public PSCredential ApplicationPoolCredential { get; set; }
   }
}
