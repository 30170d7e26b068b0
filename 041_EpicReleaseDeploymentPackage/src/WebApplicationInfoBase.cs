/*
 * Holds the settings for one IIS web application as a mutable property bag behind
 * IBasicWebApplicationInfo. Only the application id and website name are fixed and checked at
 * construction. Every other property can be set afterwards and starts at its type's default,
 * except AppPoolRecycleTime, which starts at 2.
 */
using System;
using Epic.Release.Administration.Web;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Meta Information of IIS web application.
    /// </summary>
    public class WebApplicationInfoBase : IBasicWebApplicationInfo
    {
        /// <summary>
        /// The application pool recycle interval.
        /// </summary>
        public int AppPoolRecycleTime { get; set; } = 2;

        /// <summary>
        /// The default machine key validation algorithm
        /// </summary>
        protected const MachineKeyValidationAlgorithm DefaultMachineKeyValidationAlgorithm = MachineKeyValidationAlgorithm.HMACSHA256;

        /// <inheritdoc />
        public WebApplicationInfoBase(string webApplicationId, string webSiteName)
        {
            // Blank input is rejected along with null, so an empty or whitespace-only id such as "
            // " throws ArgumentNullException, the same exception type as a null id.
            if (string.IsNullOrWhiteSpace(webApplicationId))
            {
                throw new ArgumentNullException(nameof(webApplicationId));
            }

            // The site name is checked after the id, so when both are blank the exception names
            // webApplicationId.
            if (string.IsNullOrWhiteSpace(webSiteName))
            {
                throw new ArgumentNullException(nameof(webSiteName));
            }

            // Both values are stored as given, without trimming. Their properties have no setters,
            // so they cannot change after construction.
            WebApplicationId = webApplicationId;
            WebsiteName = webSiteName;
        }

        /// <inheritdoc />
        public string WebApplicationId { get; }

        /// <inheritdoc />
        public string WebsiteName { get; }
        /// <inheritdoc />
        public string ApplicationRootPath { get; set; }
        /// <inheritdoc />
        public SslFlagOptions SslFlagOption { get; set; }
        /// <inheritdoc />
        public bool Use32BitAppPool { get; set; }
        /// <inheritdoc />
        public bool SkipNtfsPermissionSetup { get; set; }
        /// <inheritdoc />
        public bool SkipMachineKeySetup { get; set; }
        /// <inheritdoc />
        public bool GenerateStaticMachineKeys { get; set; }
        /// <inheritdoc />
        public string MachineDecryptionKey { get; set; }
        /// <inheritdoc />
        public MachineKeyValidationAlgorithm MachineValidationAlgorithm { get; set; }
        /// <inheritdoc />
        public string MachineValidationKey { get; set; }
        /// <inheritdoc />
        public bool DisableAppPoolRecycle { get; set; }
        /// <inheritdoc />
        public int? ApplicationPoolPrivateMemoryLimitKB { get; set; }
        /// <inheritdoc />
        public int? ApplicationPoolRapidFailProtectionMaxCrashes { get; set; }
        /// <inheritdoc />
        public string WebConfigEnvironmentSettingKey { get; set; }
        /// <inheritdoc />
        public string TraceXDirectory { get; set; }
        /// <inheritdoc />
        public bool? UseWindowsAuthentication { get; set; }
        /// <inheritdoc />
        public bool? UseAnonymousAuthentication { get; set; }
        /// <inheritdoc />
        public bool? AllowSubDirConfig { get; set; }
    }
}
