/*
 * Combines a package's core info and payload configuration with one deployment's mapping info,
 * which holds the naming variables and the map from payload identifier to destination folder. From
 * these it works out where each payload, web application, shortcut and Windows service is
 * installed. The payload configuration comes from the package info when it has one; otherwise it
 * is built from the deployment's legacy info. The bulk path methods collect every payload
 * identifier missing from the destination map and throw one InvalidOperationException that names
 * all of them. The shortcut, service and web-app name lookups index the map directly instead.
 * Display names come from templates filled in by FormatString with the naming variables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Epic.Release.Administration.Service;
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Administration.Web;
using Epic.Release.IO;
using Epic.Release.Text;

namespace Epic.Release.Administration
{
    public class AggregatePackageDeploymentInfo
    {
        /// <summary>
        /// Naming variables from the mapping info, used both for template substitution in
        /// FormatString and for raw lookups in TryGetVariable.
        /// </summary>
        private readonly IReadOnlyDictionary<string, string> _deploymentNamingVariables;

        /// <summary>
        /// Builds the package info from the deployment's own mapping info through
        /// PackageInfoFactory, then hands both to the two-argument constructor.
        /// </summary>
        public AggregatePackageDeploymentInfo(PackageDeploymentInfo deploymentInfo) : this(deploymentInfo, GetPackageInfo(deploymentInfo))
        {
        }

        private static PackageInfo GetPackageInfo(PackageDeploymentInfo deploymentInfo) => new PackageInfoFactory().Get(deploymentInfo.MappingInfo);

        /// <summary>
        /// Both arguments are required. Because the payload is resolved here through GetPayload, a
        /// package without a payload configuration and without legacy info fails at construction
        /// with NotSupportedException.
        /// </summary>
        public AggregatePackageDeploymentInfo(PackageDeploymentInfo deploymentInfo, PackageInfo packageInfo)
        {
            if (deploymentInfo == null)
            {
                throw new ArgumentNullException(nameof(deploymentInfo));
            }
            if (packageInfo == null)
            {
                throw new ArgumentNullException(nameof(packageInfo));
            }

            CoreInfo = packageInfo.Core;
            _deploymentNamingVariables = deploymentInfo.MappingInfo.DeploymentNamingVariables;

            PayloadDestinationMap = deploymentInfo.MappingInfo.PayloadDestinationMap;
            PayloadInfo = GetPayload(packageInfo.PayloadConfiguration, deploymentInfo.LegacyInfo);
        }

        /// <summary>
        /// The package's payload configuration always wins, and legacy info is looked at only when
        /// it is null. Legacy info is wrapped in an adapter so callers see the same payload
        /// interface either way.
        /// </summary>
        private IPackageInfoPayload GetPayload(IPackageInfoPayload packageInfo, PackageInfoLegacy legacyInfo)
        {
            if (packageInfo != null)
            {
                return packageInfo;
            }
            else if (legacyInfo == null)
            {
                throw new NotSupportedException("Legacy data was not provided for the v1 EpicPackage.");
            }
            else
            {
                return new PackageInfoPayloadLegacy(legacyInfo);
            }
        }

        public IPackageInfoCore CoreInfo { get; }

        public IPackageInfoPayload PayloadInfo { get; }

        public IReadOnlyDictionary<string, string> PayloadDestinationMap { get; }

        /// <summary>
        /// Pairs each payload's source folder, which is sourceRoot combined with the payload's
        /// Directory, with its mapped destination. No partial result is returned on failure: with
        /// payloads A, B and C where only A is mapped, the loop records B and C and then one
        /// exception names "B, C".
        /// </summary>
        public IEnumerable<SendContentModel> GetPayloadSourceDestinationPaths(string sourceRoot)
        {
            var sendContentModels = new List<SendContentModel>();
            var payloadDestinationNotFound = new List<string>();
            foreach (var payloadInfo in PayloadInfo.Payloads)
            {
                string destinationPath;
                // A missing mapping is recorded and skipped rather than thrown at once, so that
                // the final error lists every unmapped payload.
                if (!TryGetPayloadDestinationPath(payloadInfo.Identifier, out destinationPath))
                {
                    payloadDestinationNotFound.Add(payloadInfo.Identifier);
                    continue;
                }
                string sourcePath = FileSystemOperations.CombinePath(sourceRoot, payloadInfo.Directory);
                sendContentModels.Add(new SendContentModel { Identifier = payloadInfo.Identifier, Source = sourcePath, Destination = destinationPath });
            }
            // Throws if anything was recorded, which discards the models built so far.
            ThrowErrorIfPayloadNotFound(payloadDestinationNotFound);

            return sendContentModels;
        }

        /// <summary>
        /// Iterator that yields each payload's relative Directory. It never consults the
        /// destination map, so unmapped payloads do not cause an error here, and Payloads is read
        /// only when the result is enumerated.
        /// </summary>
        public IEnumerable<string> GetPayloadSourcePaths()
        {
            foreach (var payloadInfo in PayloadInfo.Payloads)
            {
                yield return payloadInfo.Directory;
            }
        }

        /// <summary>
        /// Uses the same collect-then-throw pattern as GetPayloadSourceDestinationPaths. The result
        /// order follows the order of PayloadInfo.Payloads.
        /// </summary>
        public IReadOnlyCollection<string> GetPayloadDestinationPaths()
        {
            var relativePaths = new List<string>();
            var payloadDestinationNotFound = new List<string>();
            foreach (var payloadInfo in PayloadInfo.Payloads)
            {
                string relativePath;
                if (!TryGetPayloadDestinationPath(payloadInfo.Identifier, out relativePath))
                {
                    payloadDestinationNotFound.Add(payloadInfo.Identifier);
                    continue;
                }
                relativePaths.Add(relativePath);
            }
            ThrowErrorIfPayloadNotFound(payloadDestinationNotFound);

            return relativePaths;
        }

        /// <summary>
        /// Uses whatever key comparer the supplied destination map carries, so case sensitivity of
        /// identifiers depends on that map.
        /// </summary>
        private bool TryGetPayloadDestinationPath(string id, out string relativePath)
        {
            if (!PayloadDestinationMap.ContainsKey(id))
            {
                relativePath = null;
                return false;
            }
            relativePath = PayloadDestinationMap[id];
            return true;
        }

        /// <summary>
        /// Maps each web application template's identifier to the destination folder of the payload
        /// it belongs to. Dictionary.Add throws ArgumentException if two templates share an
        /// identifier.
        /// </summary>
        public IReadOnlyDictionary<string, string> GetWebApplicationPayloadDestinationPaths()
        {
            var result = new Dictionary<string, string>();
            var payloadDestinationNotFound = new List<string>();
            foreach (var webAppTemplate in PayloadInfo.WebApplicationTemplates)
            {
                string relativePath;
                if (!TryGetPayloadDestinationPath(webAppTemplate.PayloadIdentifier, out relativePath))
                {
                    payloadDestinationNotFound.Add(webAppTemplate.PayloadIdentifier);
                    continue;
                }
                result.Add(webAppTemplate.Identifier, relativePath);
            }
            ThrowErrorIfPayloadNotFound(payloadDestinationNotFound);

            return result;
        }

        /// <summary>
        /// An empty list means every payload was mapped. Otherwise the identifiers are joined with
        /// ", " into one message.
        /// </summary>
        private void ThrowErrorIfPayloadNotFound(IReadOnlyCollection<string> payloadDestinationNotFound)
        {
            if (payloadDestinationNotFound.Count == 0)
            {
                return;
            }

            string payloadNotFoundString = string.Join(", ", payloadDestinationNotFound);
            throw new InvalidOperationException($"Unable to find payload deployment information for the following payloads: {payloadNotFoundString}");
        }

        /// <summary>
        /// Iterator that builds one installer per shortcut template, keyed by the template's
        /// identifier. The name and folder are formatted from templates, and the target is the
        /// payload's destination combined with the executable's relative path. Because this is
        /// deferred, a payload missing from the map raises KeyNotFoundException only while the
        /// result is being enumerated.
        /// </summary>
        public IEnumerable<KeyValuePair<string, ShortcutInstaller>> GetShortcuts()
        {
            foreach (var shortcut in PayloadInfo.ShortcutTemplates)
            {
                string name = FormatString(shortcut.NameTemplate);
                string folder = FormatString(shortcut.ShortcutPathTemplate);

                var input = new ShortcutInstallerInput(name) { Parameters = shortcut.Parameters, ShortcutFolder = folder };
                var installer = new ShortcutInstaller(input, new ShortcutOperations());
                // Indexes the map directly, unlike the bulk methods, so a missing payload surfaces
                // as KeyNotFoundException rather than the combined InvalidOperationException.
                string folderPath = PayloadDestinationMap[shortcut.PayloadIdentifier];

                installer.TargetPath = FileSystemOperations.CombinePath(folderPath, shortcut.ExecutableRelativePath);

                yield return new KeyValuePair<string, ShortcutInstaller>(shortcut.Identifier, installer);
            }
        }

        /// <summary>
        /// Matches the service template by ServiceId with case-sensitive ordinal equality and
        /// returns null when there is none. SingleOrDefault throws if two templates share the id.
        /// The name, display name and executable path come from the package; every other setting is
        /// copied from serviceInfo.
        /// </summary>
        public WindowsServiceInstaller GetService(IWindowsServiceInfo serviceInfo)
        {
            var service = PayloadInfo.ServiceTemplates.SingleOrDefault(s => s.Identifier == serviceInfo.ServiceId);
            if (service == null)
            {
                return null;
            }

            string name = FormatString(service.NameTemplate);
            string displayName = FormatString(service.DisplayNameTemplate);
            string serviceFolder = PayloadDestinationMap[service.PayloadIdentifier];
            string servicePath = FileSystemOperations.CombinePath(serviceFolder, service.ExecutableRelativePath);

            return new WindowsServiceInstaller
            {
                Name = name,
                DisplayName = displayName,
                Path = servicePath,
                ServiceAccount = serviceInfo.ServiceAccount,
                ServiceCredential = serviceInfo.ServiceCredential,
                StartUpType = serviceInfo.ServiceStartMode,
                Parameters = serviceInfo.ServiceParameters,
                FailureActionSettings = serviceInfo.FailureActionSettings,
                DelayedAutoStart = serviceInfo.DelayedAutoStart,
                RunFailureActionsOnNonCrashFailures = serviceInfo.RunFailureActionsOnNonCrashFailures,
                SuppressNonCriticalSettingsIfRunning = serviceInfo.SuppressNonCriticalSettingsIfRunning
            };
        }

        /// <summary>
        /// Finds the payload case-insensitively and throws ArgumentException when it is absent.
        /// Single forces the deferred private iterator to run at once, so the mapping and
        /// config-file checks happen during this call.
        /// </summary>
        public DeploymentPackagePayloadInstallation GetPayloadInstallation(string payloadIdentifier, IEnumerable<BasicWebApplicationInfo> webApps)
        {
            var payload = PayloadInfo.Payloads.FirstOrDefault(pi => String.Equals(pi.Identifier, payloadIdentifier, StringComparison.OrdinalIgnoreCase));
            if (payload == null)
            {
                throw new ArgumentException($"Payload {payloadIdentifier} is not present in the package.");
            }

            return GetPayloadInstallations(new[] { payload }, webApps).Single();
        }

        /// <summary>
        /// Deferred: the mapping and file checks run only when the caller enumerates the result.
        /// </summary>
        public IEnumerable<DeploymentPackagePayloadInstallation> GetPayloadInstallations(IEnumerable<BasicWebApplicationInfo> webApps)
        {
            return GetPayloadInstallations(PayloadInfo.Payloads, webApps);
        }

        /// <summary>
        /// Iterator, so both dictionaries are built on the first MoveNext. ToDictionary throws
        /// there if two web apps share an id, or two templates share a payload identifier, ignoring
        /// case. Each payload must be mapped and must have Config\PackageInfo.config under its
        /// destination, or ArgumentException is thrown. A payload gets web application details only
        /// when it has a template and the caller supplied a web app whose id equals that template's
        /// identifier.
        /// </summary>
        private IEnumerable<DeploymentPackagePayloadInstallation> GetPayloadInstallations(IEnumerable<IPayloadInfo> payloads, IEnumerable<BasicWebApplicationInfo> webApps)
        {
            var webAppInfoDictionary = webApps.ToDictionary(info => info.WebApplicationId, StringComparer.OrdinalIgnoreCase);
            var webAppTemplateDictionary = PayloadInfo.WebApplicationTemplates.ToDictionary(template => template.PayloadIdentifier, StringComparer.OrdinalIgnoreCase);
            foreach (var payloadInfo in payloads)
            {
                string physicalPath;
                if (!PayloadDestinationMap.TryGetValue(payloadInfo.Identifier, out physicalPath))
                {
                    throw new ArgumentException($"Payload {payloadInfo.Directory} ({payloadInfo.Identifier}) is not defined.");
                }
                // Checking the file here makes a missing config fail while the installations are
                // being built, before any installation later reads the file lazily.
                if (!File.Exists(FileSystemOperations.CombinePath(physicalPath, @"\Config\PackageInfo.config")))
                {
                    throw new ArgumentException($"Physical path {physicalPath} does not contain a PackageInfo.config file.");
                }
                WebApplicationTemplate webAppTemplate;
                BasicWebApplicationInfo webAppInfo;
                // Short-circuit evaluation means the web app lookup runs only after a template was
                // found, so webAppTemplate is always assigned when it is used.
                if (!webAppTemplateDictionary.TryGetValue(payloadInfo.Identifier, out webAppTemplate) ||
                    !webAppInfoDictionary.TryGetValue(webAppTemplate.Identifier, out webAppInfo))
                {
                    yield return new DeploymentPackagePayloadInstallation(physicalPath);
                    continue;
                }
                // The web app's name comes from the package template filled with naming variables;
                // only the website name is taken from the caller's info.
                string webAppName = FormatString(webAppTemplate.NameTemplate);
                yield return new DeploymentPackagePayloadInstallation(webAppName, webAppInfo.WebsiteName, physicalPath);
            }
        }

        /// <summary>
        /// Looks up the template by exact, case-sensitive identifier and returns false with a
        /// default pair when it is absent. On success the key is the formatted name and the value
        /// is the destination path. An unmapped payload throws KeyNotFoundException instead of
        /// returning false.
        /// </summary>
        public bool TryGetWebApplicationNamePath(string webId, out KeyValuePair<string, string> webAppNamePath)
        {
            var webAppTemplate = PayloadInfo.WebApplicationTemplates.SingleOrDefault(app => app.Identifier == webId);
            if (webAppTemplate == null)
            {
                webAppNamePath = default(KeyValuePair<string, string>);
                return false;
            }

            string webAppName = FormatString(webAppTemplate.NameTemplate);
            string webAppPath = PayloadDestinationMap[webAppTemplate.PayloadIdentifier];
            webAppNamePath = new KeyValuePair<string, string>(webAppName, webAppPath);
            return true;
        }

        /// <summary>
        /// Returns the raw variable value without any template substitution.
        /// </summary>
        public bool TryGetVariable(string name, out string value)
        {
            return _deploymentNamingVariables.TryGetValue(name, out value);
        }

        /// <summary>
        /// Copies the naming variables into a new Dictionary on every call and passes that copy to
        /// StringFormatter.FormatNamed together with the template.
        /// </summary>
        public string FormatString(string input)
        {
            return StringFormatter.FormatNamed(input, _deploymentNamingVariables.ToDictionary(kvp => kvp.Key, kvp => kvp.Value));
        }
    }
}
