using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Epic.Release.Remoting;
using Epic.Release.Text;
using Epic.Release.Versioning;
using Newtonsoft.Json;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Information about a ReleaseDeploy package; including the map of payload values,
    /// naming variables, and legacy package information
    /// </summary>
    public sealed class PackageDeploymentInfo
    {
        /// <summary>
        /// String that represents a key in <see cref="DeploymentNamingVariables"/> for a version that can be used when resolving the package naming variables.
        /// </summary>
        public const string VersionNamingVariable = "Version";

        /// <summary>
        /// String that represents a key in <see cref="DeploymentNamingVariables"/> for an environment name that can be used when resolving the package naming variables.
        /// </summary>
        public const string EnvironmentNameNamingVariable = "EnvironmentName";

        /// <summary>
        /// String that represents a token in a string for an environment name that can be formatted when resolving the package naming variables.
        /// </summary>
        public const string EnvironmentNameFormatVariable = "{EnvironmentName}";

        /// <summary>
        /// String that represents a token in a string for a version that can be formatted when resolving the package naming variables.
        /// </summary>
        public const string VersionFormatVariable = "{Version}";

        /// <summary>
        /// Rehydrate an instance of PackageDeploymentInfo from its PSObject representation
        /// </summary>
        /// <param name="deserializedObject">PSObject to rehydrate</param>
        /// <returns>Rehydrated instance of PackageDeploymentInfo</returns>
        /// <exception cref="ArgumentException">Payload map is invalid</exception>
        public static PackageDeploymentInfo Rehydrate(PSObject deserializedObject)
        {
            // A null PSObject, or one wrapping nothing, yields null rather than an exception, so
            // an absent nested value rehydrates as null.
            if (deserializedObject?.BaseObject == null)
            {
                return null;
            }

            // Both dictionaries are required. RehydrateDictionary throws ArgumentException when
            // either property is missing or is not a dictionary.
            var payloadDestinationMap = RehydrateDictionary(deserializedObject, nameof(PayloadDestinationMap));
            var deploymentNamingVariables = RehydrateDictionary(deserializedObject, nameof(DeploymentNamingVariables));

            var legacyInfo = PackageInfoLegacy.Rehydrate(RehydrationHelper.GetPropertyOrDefault<PSObject>(deserializedObject, "LegacyInfo"));

            // The JSON constructor takes no version, so the rehydrated naming variables must
            // already contain a Version entry, or construction throws ArgumentNullException.
            return new PackageDeploymentInfo(payloadDestinationMap, deploymentNamingVariables, legacyInfo);
        }

        private static Dictionary<string, string> RehydrateDictionary(PSObject deserializedObject, string propertyName)
        {
            var payloadDestinationMap = RehydrationHelper.GetPropertyOrDefault<IDictionary>(deserializedObject, propertyName);

            if (payloadDestinationMap == null)
            {
                throw new ArgumentException($"The object does not have a valid {propertyName} property.");
            }

            var result = new Dictionary<string, string>();
            foreach (DictionaryEntry entry in payloadDestinationMap)
            {
                // Keys and values are converted with ToString. A null value throws
                // NullReferenceException, and two keys with the same string form throw
                // ArgumentException.
                result.Add(entry.Key.ToString(), entry.Value.ToString());
            }

            return result;
        }

        /// <summary>
        /// Initializes an instance of the <see cref="PackageDeploymentInfo"/> class.
        /// </summary>
        /// <param name="nonEnvironmentInfo">
        /// A <see cref="PackageDeploymentInfo"/> that doesn't yet have an environment name
        /// in its naming variables.
        /// </param>
        /// <param name="environmentName">Environment name in which the package is deployed.</param>
        public PackageDeploymentInfo(PackageDeploymentInfo nonEnvironmentInfo, string environmentName)
            : this(nonEnvironmentInfo.PayloadDestinationMap, AppendDictionary(nonEnvironmentInfo.DeploymentNamingVariables, EnvironmentNameNamingVariable, environmentName), nonEnvironmentInfo.LegacyInfo)
        {
        }

        private static IDictionary<string, string> AppendDictionary(IDictionary<string, string> dictionary, string key, string value)
        {
            // The indexer assignment replaces any existing EnvironmentName entry instead of
            // throwing, and the copy leaves the source dictionary unchanged.
            var result = new Dictionary<string, string>(dictionary)
            {
                [key] = value
            };

            return result;
        }

        /// <summary>
        /// Initializes an instance of the <see cref="PackageDeploymentInfo"/> class.
        /// </summary>
        /// <param name="payloadDestinationMap">Map of payload subdirectory to the final, deploy time directory</param>
        /// <param name="version">Version of the package.</param>
        /// <exception cref="ArgumentNullException"><paramref name="payloadDestinationMap"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="version"/> is <c>null</c>.</exception>
        public PackageDeploymentInfo(IDictionary<string, string> payloadDestinationMap, MinimalPackageVersion version)
            : this(payloadDestinationMap, version, new Dictionary<string, string>(), null)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="PackageDeploymentInfo"/> class.
        /// </summary>
        /// <param name="payloadDestinationMap">Map of payload subdirectory to the final, deploy time directory</param>
        /// <param name="version">Version of the package.</param>
        /// <param name="deploymentNamingVariables">
        /// (Optional) The naming variables that can be used when resolving the package naming variables.
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="payloadDestinationMap"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="version"/> is <c>null</c>.</exception>
        public PackageDeploymentInfo(
            IDictionary<string, string> payloadDestinationMap,
            MinimalPackageVersion version,
            IDictionary<string, string> deploymentNamingVariables)
            : this(payloadDestinationMap, version, deploymentNamingVariables, null)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="PackageDeploymentInfo"/> class.
        /// </summary>
        /// <param name="payloadDestinationMap">Map of payload subdirectory to the final, deploy time directory</param>
        /// <param name="version">Version of the package.</param>
        /// <param name="legacyInfo">The legacy package information from PackageInfo.config</param>
        /// <exception cref="ArgumentNullException"><paramref name="payloadDestinationMap"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="version"/> is <c>null</c>.</exception>
        public PackageDeploymentInfo(IDictionary<string, string> payloadDestinationMap, MinimalPackageVersion version, PackageInfoLegacy legacyInfo)
            : this(payloadDestinationMap, version, new Dictionary<string, string>(), legacyInfo)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="PackageDeploymentInfo"/> class.
        /// </summary>
        /// <param name="payloadDestinationMap">Map of payload subdirectory to the final, deploy time directory</param>
        /// <param name="deploymentNamingVariables">
        /// (Optional) The naming variables that can be used when resolving the package naming variables.
        /// </param>
        /// <param name="legacyInfo">The legacy package information from PackageInfo.config</param>
        /// <exception cref="ArgumentNullException"><paramref name="payloadDestinationMap"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="deploymentNamingVariables"/> is <c>null</c>.</exception>
        [JsonConstructor]
        public PackageDeploymentInfo(IDictionary<string, string> payloadDestinationMap, IDictionary<string, string> deploymentNamingVariables, PackageInfoLegacy legacyInfo)
            : this(payloadDestinationMap, null, deploymentNamingVariables, legacyInfo)
        {
        }

        private PackageDeploymentInfo(IDictionary<string, string> payloadDestinationMap, MinimalPackageVersion version, IDictionary<string, string> deploymentNamingVariables, PackageInfoLegacy legacyInfo)
        {
            if (payloadDestinationMap == null)
            {
                throw new ArgumentNullException(nameof(payloadDestinationMap));
            }

            if (deploymentNamingVariables == null)
            {
                throw new ArgumentNullException(nameof(deploymentNamingVariables));
            }

            // A version may be omitted only when the naming variables already carry one, as on the
            // JSON constructor path. This check uses whatever comparer the supplied dictionary
            // has.
            if (version == null && !deploymentNamingVariables.ContainsKey(VersionNamingVariable))
            {
                throw new ArgumentNullException(nameof(version));
            }

            LegacyInfo = legacyInfo;

            if (version != null)
            {
                // Copying with OrdinalIgnoreCase lets the check below match "version" in any
                // casing, so a caller-supplied Version entry always wins over the version
                // argument. Keys that differ only by case throw ArgumentException here.
                deploymentNamingVariables = new Dictionary<string, string>(deploymentNamingVariables, StringComparer.OrdinalIgnoreCase);

                if (!deploymentNamingVariables.ContainsKey(VersionNamingVariable))
                {
                    // The version argument only fills the gap and never overwrites an existing
                    // Version variable.
                    deploymentNamingVariables[VersionNamingVariable] = MinimalPackageVersion.FormatPackVersion(version);
                }
            }

            // This must be assigned before the payload map is built, because destinations are
            // expanded against this property.
            DeploymentNamingVariables = new Dictionary<string, string>(deploymentNamingVariables);

            // Destinations are resolved here at construction, so PayloadDestinationMap holds
            // expanded values, not the templates passed in.
            var deploymentPayloadMap = payloadDestinationMap.ToDictionary(kvp => kvp.Key, kvp => StringFormatter.FormatNamed(kvp.Value, DeploymentNamingVariables));

            // Payload keys that differ only by case are rejected here with ArgumentException.
            var payloadMap = new Dictionary<string, string>(deploymentPayloadMap, StringComparer.OrdinalIgnoreCase);

            PayloadDestinationMap = new Dictionary<string, string>(payloadMap);
        }

        /// <summary>
        /// Gets an instance of the deployment info that should be persisted to disk at the conclusion of an installation.
        /// </summary>
        [JsonIgnore]
        public PackageInfoMapping MappingInfo => new PackageInfoMapping(PayloadDestinationMap, DeploymentNamingVariables);

        /// <summary>
        /// Gets a map of payload subdirectory to deployment subdirectory values.
        /// </summary>
        public IDictionary<string, string> PayloadDestinationMap { get; set; }

        /// <summary>
        /// Gets the naming variables used when configuring the package deployment.
        /// </summary>
        public IDictionary<string, string> DeploymentNamingVariables { get; set; }

        /// <summary>
        /// Gets the legacy package information from the PackageInfo.config file
        /// </summary>
        public PackageInfoLegacy LegacyInfo { get; set; }
    }
}
