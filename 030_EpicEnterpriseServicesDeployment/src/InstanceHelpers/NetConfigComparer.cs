/*
 * Reconciles the Facade.config, net.config, General.config and ListenerManager.config files under
 * one root folder with a set of environment couplers, and rewrites them to match when _updateFile
 * is set. DoesConfigDiffer drives the pass. It reads Facade.config for the deployment name, then
 * loads or rebuilds net.config and reconciles its deployment entries, environment maps and
 * environments. It then sets the multiple-environment flag in General.config and rebuilds
 * per-environment cache listeners. Each Ensure step returns true when it finds a difference,
 * whether or not it writes the change, so with _updateFile false the pass is a read-only check.
 * Coupler Ids can be reassigned while net.config is reconciled, and the listener step later reads
 * those Ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Epic.Release.Diagnostics;
using Epic.Release.Versioning;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class NetConfigComparer : AutomationObservableBase
    {
        /// <summary>
        /// Deployment name used when Facade.config has none; also the functional type and, before
        /// MajorVersion.Epic2017, the logical id of the primary environment.
        /// </summary>
        private const string Default = "default";
        /// <summary>
        /// Written as UseConnectionType on every environment this class creates.
        /// </summary>
        private const string EpicTcp = "epicTcp";

        private readonly string _rootFolder;
        /// <summary>
        /// Desired environments. A null or empty array makes DoesConfigDiffer return false at once.
        /// EnsureEnvironmentIsDefined may overwrite a coupler's Id in place.
        /// </summary>
        private readonly OdbcEnvironmentUserCoupler[] _newEnvironmentUserCouplers;
        /// <summary>
        /// Only its major version is used: it picks the naming rules (before or from
        /// MajorVersion.Epic2017) and the ListenerManager.config fallback result.
        /// </summary>
        private readonly Version _packageVersion;
        /// <summary>
        /// When false, no file is saved and the Ensure methods only report whether a change would
        /// be needed.
        /// </summary>
        private readonly bool _updateFile;
        /// <summary>
        /// When true, EnsureCacheListenersAreScaledOut reports no difference and touches nothing.
        /// </summary>
        private readonly bool _isChroniclesConfigured;

        public NetConfigComparer(string rootFolder, OdbcEnvironmentUserCoupler[] newEnvironments, Version packageVersion, bool updateFile, bool isChroniclesConfigured)
        {
            // An empty string is rejected like null, and both throw ArgumentNullException.
            // newEnvironments is not checked here; AreAnyEnvUserCouplersDefined handles null
            // later.
            if (string.IsNullOrEmpty(rootFolder)) { throw new ArgumentNullException(nameof(rootFolder)); }
            _rootFolder = rootFolder;
            _newEnvironmentUserCouplers = newEnvironments;
            _packageVersion = packageVersion ?? throw new ArgumentNullException(nameof(packageVersion));
            _updateFile = updateFile;
            _isChroniclesConfigured = isChroniclesConfigured;
        }


        /// <summary>
        /// Returns false early when there are no couplers or Facade.config cannot be loaded. It
        /// returns true early when net.config cannot be read and is not being rebuilt.
        /// Facade.config must be handled first because the deployment name it yields is what
        /// net.config entries are matched against.
        /// </summary>
        public bool DoesConfigDiffer()
        {
            if (!AreAnyEnvUserCouplersDefined())
            {
                return false;
            }

            var facadeConfigHelper = new ConfigurationHelper<FacadeConfig>(_rootFolder, "Facade.config");
            if (!TryGetLocalFacadeConfig(facadeConfigHelper, out var localFacadeConfig))
            {
                return false;
            }

            // True here means the name was empty and was replaced by "default", which by itself
            // counts as a difference.
            var deploymentNameOrDefault = GetDeploymentNameOrDefault(facadeConfigHelper, localFacadeConfig, out var deploymentName);

            var netConfigHelper = new ConfigurationHelper<EpicNetConfiguration>(_rootFolder, "net.config");
            if (!TryGetLocalNetConfig(netConfigHelper, deploymentName, out var netConfig))
            {
                // net.config could not be read and _updateFile is false, so it is reported as
                // different without further checks.
                return true;
            }

            var netConfigDeploymentInfoDiffers = false;
            // The flag is only assigned when the call returns, so if it throws, the flag stays
            // false, nothing is saved and the exception propagates.
            try
            {
                netConfigDeploymentInfoDiffers = EnsureNetConfigDeploymentInfo(netConfig, deploymentName);
            }
            finally
            {
                // The non-short-circuit & gives the same result as && here because both operands
                // are plain bools.
                if (_updateFile & netConfigDeploymentInfoDiffers)
                {
                    netConfigHelper.Save(netConfig);
                }
            }

            // Couplers is non-null here, because AreAnyEnvUserCouplersDefined passed. Two or more
            // couplers turn multiple environments on; exactly one turns it off.
            var generalConfigDiffers = EnsureEnableMecIsDefined(_newEnvironmentUserCouplers.Count() > 1);

            var listenerManagerDiffers = EnsureCacheListenersAreScaledOut();

            // Every step has already run above, so | only combines the results; no step is skipped
            // when an earlier one differs.
            return deploymentNameOrDefault
                | netConfigDeploymentInfoDiffers
                | generalConfigDiffers
                | listenerManagerDiffers;
        }

        private bool AreAnyEnvUserCouplersDefined()
        {
            // A null array and an empty array are treated the same.
            if (_newEnvironmentUserCouplers == null || _newEnvironmentUserCouplers.Length == 0)
            {
                if (_updateFile) { OnDebug("No environment is associated with the group so local net.config settings will not be changed"); }
                return false;
            }

            return true;
        }

        private bool TryGetLocalFacadeConfig(ConfigurationHelper<FacadeConfig> facadeConfigHelper, out FacadeConfig facadeConfig)
        {
            // A null result is the only failure handled here; an exception from Load is not caught
            // in this method.
            facadeConfig = facadeConfigHelper.Load();
            if (facadeConfig == null)
            {
                OnDebug("Not able to load Facade.config");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The out name always ends non-empty. The method returns true only when it had to
        /// substitute "default", and it writes Facade.config only when _updateFile is set.
        /// </summary>
        private bool GetDeploymentNameOrDefault(ConfigurationHelper<FacadeConfig> facadeConfigHelper, FacadeConfig facadeConfig, out string deploymentName)
        {
            deploymentName = facadeConfig.Communications.Deployment.Name;

            var deploymentNameDefaulted = false;
            if (string.IsNullOrEmpty(deploymentName))
            {
                deploymentNameDefaulted = true;
                deploymentName = Default;
                if (_updateFile)
                {
                    OnDebug("Setting the default deploymentMap in Facade.config");
                    facadeConfig.Communications.Deployment.Name = deploymentName;
                    facadeConfigHelper.Save(facadeConfig);
                }
            }

            return deploymentNameDefaulted;
        }

        /// <summary>
        /// Returns false only when Load throws and _updateFile is false. Otherwise the broken file
        /// is replaced with a single enabled deployment holding every coupler as an environment and
        /// saved, and true is returned so the caller goes on to reconcile the freshly built config.
        /// </summary>
        private bool TryGetLocalNetConfig(ConfigurationHelper<EpicNetConfiguration> netConfigHelper, string deploymentName, out EpicNetConfiguration netConfig)
        {
            netConfig = null;
            try
            {
                netConfig = netConfigHelper.Load();
                return true;
            }
            catch
            {
                // Ignore; we'll fix the file.
            }

            if (!_updateFile) { return false; }

            OnDebug("Failed to load net.config, saving new file");
            netConfig = new EpicNetConfiguration();
            netConfig.DeploymentInfoList.Add(
                new EpicNetConfiguration.DeploymentInfo
                {
                    Name = deploymentName,
                    DisplayName = deploymentName,
                    ConnectionPooling = true,
                    Environments = GetEnvironmentsFromCouplers()
                });

            // Index 0 is the entry added just above, the only one in the new configuration.
            netConfig.DeploymentInfoList[0].UpdateMapsFromFunctionalTypes();
            netConfigHelper.Save(netConfig);
            return true;
        }

        /// <summary>
        /// Entries are matched to the deployment name by case-sensitive ordinal comparison.
        /// Non-matching entries are disabled. Every matching entry is enabled and has its
        /// environments reconciled. If none matches, a new entry built from the couplers is
        /// appended.
        /// </summary>
        private bool EnsureNetConfigDeploymentInfo(EpicNetConfiguration netConfig, string deploymentName)
        {
            var netConfigDiffers = false;

            var expectedDeploymentInfoFound = false;
            foreach (var info in netConfig.DeploymentInfoList)
            {
                var infoIsExpectedDeployment = string.Equals(info.Name, deploymentName, StringComparison.Ordinal);
                if (!infoIsExpectedDeployment)
                {
                    if (EnsureExtraDeploymentInfoIsDisabled(info)) { netConfigDiffers = true; }
                    continue;
                }

                expectedDeploymentInfoFound = true;
                if (EnsureExpectedDeploymentInfoIsEnabled(info)) { netConfigDiffers = true; }
                if (EnsureEnvironmentsAreDefined(info)) { netConfigDiffers = true; }
            }

            if (!expectedDeploymentInfoFound)
            {
                netConfigDiffers = true;
                if (_updateFile)
                {
                    OnDebug($"Updating net.config to include the new {deploymentName} deployment node");
                    netConfig.DeploymentInfoList.Add(
                        new EpicNetConfiguration.DeploymentInfo
                        {
                            Name = deploymentName,
                            DisplayName = deploymentName,
                            ConnectionPooling = true,
                            Environments = GetEnvironmentsFromCouplers()
                        });

                    // The last index is the entry appended just above.
                    netConfig.DeploymentInfoList[netConfig.DeploymentInfoList.Count - 1].UpdateMapsFromFunctionalTypes();
                }
            }

            return netConfigDiffers;
        }

        /// <summary>
        /// Reports a difference only when an extra entry is still enabled; an already disabled
        /// entry is left alone.
        /// </summary>
        private bool EnsureExtraDeploymentInfoIsDisabled(EpicNetConfiguration.DeploymentInfo deploymentInfo)
        {
            if (!deploymentInfo.Enabled)
            {
                return false;
            }

            if (_updateFile)
            {
                OnDebug("Updating net.config deploymentInfo disabling additional item");
                deploymentInfo.Enabled = false;
            }

            return true;
        }

        /// <summary>
        /// Mirror of EnsureExtraDeploymentInfoIsDisabled: reports a difference only when the
        /// expected entry is disabled.
        /// </summary>
        private bool EnsureExpectedDeploymentInfoIsEnabled(EpicNetConfiguration.DeploymentInfo deploymentInfo)
        {
            if (deploymentInfo.Enabled)
            {
                return false;
            }

            if (_updateFile)
            {
                OnDebug("Updating net.config deploymentInfo enabled flag");
                deploymentInfo.Enabled = true;
            }

            return true;
        }

        /// <summary>
        /// Order matters. Reconciling the maps first yields the environment names, which then
        /// decide which environments are removed and which are checked or added.
        /// </summary>
        private bool EnsureEnvironmentsAreDefined(EpicNetConfiguration.DeploymentInfo deploymentInfo)
        {
            var environmentsAreDefined = false;

            IEnumerable<string> environmentNames;
            if (EnsureEnvironmentMapsAreDefined(deploymentInfo, out environmentNames)) { environmentsAreDefined = true; }

            // The set is case-insensitive, so names that differ only by case count as one allowed
            // environment.
            if (EnsureOldEnvironmentsAreRemoved(deploymentInfo, new HashSet<string>(environmentNames, StringComparer.OrdinalIgnoreCase))) { environmentsAreDefined = true; }

            foreach (var environmentName in environmentNames)
            {
                if (EnsureEnvironmentIsDefined(deploymentInfo, environmentName)) { environmentsAreDefined = true; }
            }

            return environmentsAreDefined;
        }

        /// <summary>
        /// The first loop keeps maps whose environment matches a coupler's logical id ignoring case
        /// and collects those ids. Maps that match no coupler are marked for removal. The removal
        /// is deferred until after the loop because changing the list during foreach would throw.
        /// The second loop adds a map for each coupler lacking one. The collected names include
        /// those couplers even in a read-only pass.
        /// </summary>
        private bool EnsureEnvironmentMapsAreDefined(EpicNetConfiguration.DeploymentInfo deploymentInfo, out IEnumerable<string> environmentNames)
        {
            var environmentMapsAreDefined = false;
            var namedEnvironments = new List<string>();
            ISet<string> mapsToRemove = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var existingEnvironmentMap in deploymentInfo.EnvironmentMaps)
            {
                var environmentCoupler = GetOdbcCouplerIfEnvironmentNameExists(existingEnvironmentMap.Environment);
                if (environmentCoupler == null)
                {
                    environmentMapsAreDefined = true;
                    if (_updateFile)
                    {
                        OnDebug($"Updating net.config deploymentInfo removing {existingEnvironmentMap.Environment} environmentMap");
                        mapsToRemove.Add(existingEnvironmentMap.Environment);
                    }
                    continue;
                }

                var logicalEnvironmentId = GetLogicalEnvironmentId(environmentCoupler);
                namedEnvironments.Add(logicalEnvironmentId);
                // A map with an empty Environment that matched a coupler gets that coupler's
                // logical id filled in.
                if (string.IsNullOrEmpty(existingEnvironmentMap.Environment))
                {
                    environmentMapsAreDefined = true;
                    if (_updateFile)
                    {
                        OnDebug($"Updating net.config deploymentInfo adding {logicalEnvironmentId} environmentMap");
                        existingEnvironmentMap.Environment = logicalEnvironmentId;
                    }
                }
            }

            // mapsToRemove is only filled when _updateFile is set, so in a read-only pass this
            // removes nothing.
            deploymentInfo.EnvironmentMaps.RemoveAll(map => mapsToRemove.Contains(map.Environment));
            foreach (var envCoupler in _newEnvironmentUserCouplers)
            {
                var envId = GetLogicalEnvironmentId(envCoupler);
                var newEnvironmentFunc = GetFunctionalType(envCoupler);
                // This check is ordinal, unlike the case-insensitive lookup in the first loop.
                var envMapCreated = deploymentInfo.EnvironmentMaps.Any(envMap => envMap.Environment.Equals(envId, StringComparison.Ordinal));
                if (!envMapCreated)
                {
                    namedEnvironments.Add(envId);
                    environmentMapsAreDefined = true;
                    if (_updateFile)
                    {
                        OnDebug($"Updating net.config deploymentInfo adding {envId} environmentMap");
                        deploymentInfo.EnvironmentMaps.Add(new EpicNetConfiguration.EnvironmentMap
                        {
                            Environment = envId,
                            FunctionalType = newEnvironmentFunc
                        });
                    }
                }
            }

            environmentNames = namedEnvironments;
            return environmentMapsAreDefined;
        }

        /// <summary>
        /// Builds one environment per coupler, keeping the coupler's own Id, with TCP settings
        /// taken from GetConnectionTypes.
        /// </summary>
        private List<EpicNetConfiguration.Environment> GetEnvironmentsFromCouplers()
        {
            var environments = new List<EpicNetConfiguration.Environment>();
            foreach (var environmentUserCoupler in _newEnvironmentUserCouplers)
            {
                environments.Add(
                    new EpicNetConfiguration.Environment
                    {
                        Id = environmentUserCoupler.Id,
                        Name = GetLogicalEnvironmentId(environmentUserCoupler),
                        FunctionalTypes = GetFunctionalType(environmentUserCoupler),
                        UseConnectionType = EpicTcp,
                        ConnectionTypes = GetConnectionTypes(environmentUserCoupler)
                    });
            }

            return environments;
        }

        /// <summary>
        /// Environments whose Name is not in the allowed set are collected by Id and removed after
        /// the loop. Ids are only collected when _updateFile is set.
        /// </summary>
        private bool EnsureOldEnvironmentsAreRemoved(EpicNetConfiguration.DeploymentInfo deploymentInfo, ISet<string> allowedEnvironments)
        {
            var environmentsAreRemoved = false;
            ISet<int> environmentsToRemove = new HashSet<int>();
            foreach (var environment in deploymentInfo.Environments)
            {
                if (allowedEnvironments.Contains(environment.Name))
                {
                    continue;
                }

                environmentsAreRemoved = true;
                if (_updateFile)
                {
                    OnDebug($"Updating net.config deploymentInfo deleting old environment {environment.Name} setting");
                    environmentsToRemove.Add(environment.Id);
                }
            }
            deploymentInfo.Environments.RemoveAll(e => environmentsToRemove.Contains(e.Id));

            return environmentsAreRemoved;
        }

        /// <summary>
        /// Has three outcomes. A missing environment is added. Changed TCP settings are
        /// overwritten. A differing Id alone is copied from the coupler. A name with no matching
        /// coupler reports no difference.
        /// </summary>
        private bool EnsureEnvironmentIsDefined(EpicNetConfiguration.DeploymentInfo deploymentInfo, string environmentName)
        {
            var coupler = GetOdbcCouplerIfEnvironmentNameExists(environmentName);
            if (coupler == null)
            {
                return false;
            }

            // The Name match is ordinal, and SingleOrDefault throws if two environments share the
            // name.
            var existingEnvironment = deploymentInfo.Environments
                .Where(env => env.Name.Equals(environmentName, StringComparison.Ordinal))
                .SingleOrDefault();
            if (existingEnvironment == null)
            {
                if (_updateFile)
                {
                    OnDebug("Updating net.config deploymentInfo inserting new environment setting");
                    var environmentId = DetermineEnvironmentIdForEnvironmentToAdd(deploymentInfo, coupler);
                    deploymentInfo.Environments.Add(
                        new EpicNetConfiguration.Environment
                        {
                            Id = environmentId,
                            Name = GetLogicalEnvironmentId(coupler),
                            UseConnectionType = EpicTcp,
                            FunctionalTypes = GetFunctionalType(coupler),
                            ConnectionTypes = GetConnectionTypes(coupler)
                        });
                    // The chosen Id is written back to the coupler so later steps, such as cache
                    // listener scale-out, use the Id stored in net.config.
                    coupler.Id = environmentId;
                }

                return true;
            }

            if (TcpConfigChanged(existingEnvironment, coupler))
            {
                if (_updateFile)
                {
                    OnDebug($"Updating net.config deploymentInfo updating environment {environmentName} settings");
                    existingEnvironment.ConnectionTypes.EpicTcpConfiguration.HostName = coupler.HostName;
                    // Before MajorVersion.Epic2017 the TCP Name is cleared; from then on it holds
                    // the logical id. This matches CheckEnvironmentNameHasChanged, which ignores
                    // the name for older versions.
                    if (VersionHelper.IsLessThan(VersionHelper.GetMajorVersion(_packageVersion), MajorVersion.Epic2017))
                    {
                        existingEnvironment.ConnectionTypes.EpicTcpConfiguration.Name = string.Empty;
                    }
                    else
                    {
                        existingEnvironment.ConnectionTypes.EpicTcpConfiguration.Name = GetLogicalEnvironmentId(coupler);
                    }
                    existingEnvironment.ConnectionTypes.EpicTcpConfiguration.AuthenticationKey = coupler.FixedKey;
                    existingEnvironment.ConnectionTypes.EpicTcpConfiguration.Port = coupler.Port;
                    existingEnvironment.ConnectionTypes.EpicTcpConfiguration.TlsPreference = coupler.TlsPreference;
                    existingEnvironment.ConnectionTypes.EpicTcpConfiguration.TlsRequireCrl = coupler.TlsRequireCrl;
                }

                return true;
            }

            if (existingEnvironment.Id != coupler.Id)
            {
                if (_updateFile)
                {
                    OnDebug($"Updating net.config deploymentInfo updating environment {environmentName} settings");
                    existingEnvironment.Id = coupler.Id;
                }

                // With _updateFile the Id has just been set to coupler.Id, so this is false only
                // when the coupler's Id is 0. In a read-only pass the stored Id is tested: stored
                // 0, coupler 3 gives false, while stored 2, coupler 3 gives true.
                return existingEnvironment.Id != 0;
            }

            return false;
        }

        /// <summary>
        /// The primary environment keeps the coupler's Id. Any other gets one more than the highest
        /// existing Id, but never less than the coupler's own Id. Example: existing Ids 1, 2, 5 and
        /// coupler Id 3 give 6, while coupler Id 9 gives 9. An empty list starts at 1.
        /// </summary>
        private static int DetermineEnvironmentIdForEnvironmentToAdd(EpicNetConfiguration.DeploymentInfo deploymentInfo, OdbcEnvironmentUserCoupler coupler)
        {
            if (coupler.Id == EpicNetConfiguration.Environment.PrimaryEnvironmentId)
            {
                return coupler.Id;
            }

            var nextEnvId = 1;
            if (deploymentInfo.Environments.Count > 0)
            {
                nextEnvId = deploymentInfo.Environments.Max(env => env.Id) + 1;
            }
            nextEnvId = nextEnvId > coupler.Id ? nextEnvId : coupler.Id;
            return nextEnvId;
        }

        /// <summary>
        /// Any difference in host, key, port, TLS preference or CRL flag counts, plus a name change
        /// for versions where names are compared.
        /// </summary>
        private bool TcpConfigChanged(EpicNetConfiguration.Environment environment, OdbcEnvironmentUserCoupler coupler)
        {
            return environment.ConnectionTypes.EpicTcpConfiguration.HostName != coupler.HostName ||
                    environment.ConnectionTypes.EpicTcpConfiguration.AuthenticationKey != coupler.FixedKey ||
                    environment.ConnectionTypes.EpicTcpConfiguration.Port != coupler.Port ||
                    environment.ConnectionTypes.EpicTcpConfiguration.TlsPreference != coupler.TlsPreference ||
                    environment.ConnectionTypes.EpicTcpConfiguration.TlsRequireCrl != coupler.TlsRequireCrl ||
                    CheckEnvironmentNameHasChanged(environment, coupler);
        }

        /// <summary>
        /// Name is always the logical id here, whereas the update path in
        /// EnsureEnvironmentIsDefined clears it before MajorVersion.Epic2017.
        /// </summary>
        private EpicNetConfiguration.ConnectionTypes GetConnectionTypes(OdbcEnvironmentUserCoupler coupler)
        {
            return new EpicNetConfiguration.ConnectionTypes
            {
                EpicTcpConfiguration = new EpicNetConfiguration.EpicTcpConfiguration
                {
                    HostName = coupler.HostName,
                    Port = coupler.Port,
                    AuthenticationKey = coupler.FixedKey,
                    TlsPreference = coupler.TlsPreference,
                    TlsRequireCrl = coupler.TlsRequireCrl,
                    Name = GetLogicalEnvironmentId(coupler)
                }
            };
        }

        /// <summary>
        /// A load that throws or returns null is reported as a difference with nothing written.
        /// Missing EditorSettings are created in memory so the flag can be compared, and they are
        /// saved only together with a flag change.
        /// </summary>
        private bool EnsureEnableMecIsDefined(bool enable)
        {
            var helper = new ConfigurationHelper<GeneralConfig>(_rootFolder, "General.config");
            GeneralConfig generalConfig = null;
            try
            {
                generalConfig = helper.Load();
            }
            catch
            {
                // Ignore; we'll check for null below.
            }

            if (generalConfig == null)
            {
                OnDebug("Not able to load General.config");
                return true;
            }

            if (generalConfig.EditorSettings == null)
            {
                generalConfig.EditorSettings = new GeneralConfig.EditorSettingsConfig();
            }

            if (generalConfig.EditorSettings.EnableMultipleEnvironments != enable)
            {
                if (_updateFile)
                {
                    var enableString = enable ? "allow" : "not allow";
                    OnDebug($"Updating General.config to {enableString} for multiple environments.");
                    generalConfig.EditorSettings.EnableMultipleEnvironments = enable;
                    helper.Save(generalConfig);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the non-primary cache listeners as copies of the primary environment's cache
        /// listeners: one copy per primary listener for every coupler with Id above 1. The rebuilt
        /// set is compared with the existing non-primary set, and when updating, that whole set is
        /// replaced.
        /// </summary>
        private bool EnsureCacheListenersAreScaledOut()
        {
            if (_isChroniclesConfigured)
            {
                // Chronicles requires the default environment to contain cache listeners
                return false;
            }

            if (!_newEnvironmentUserCouplers.Any())
            {
                return false;
            }

            var helper = new ConfigurationHelper<ListenerManagerConfig>(_rootFolder, "ListenerManager.config");
            ListenerManagerConfig listenerManagerConfig;
            try
            {
                listenerManagerConfig = helper.Load();
            }
            catch
            {
                OnDebug("Not able to load ListenerManager.config");
                // Older versions don't use this file
                return (int)VersionHelper.GetMajorVersion(_packageVersion) >= 84;
            }

            if (listenerManagerConfig == null)
            {
                OnDebug("Not able to load ListenerManager.config");
                return true;
            }

            var defaultListeners = listenerManagerConfig.Listeners
                .Where(listener => listener.Kind == "CacheListener" && listener.EnvId == EpicNetConfiguration.Environment.PrimaryEnvironmentId)
                .ToList();

            var existingScaledOutListeners = listenerManagerConfig.Listeners
                .Where(listener => listener.Kind == "CacheListener" && listener.EnvId != EpicNetConfiguration.Environment.PrimaryEnvironmentId)
                .ToList();

            var updatedScaledOutListeners = new List<ListenerManagerConfig.Listener>();

            // Reads coupler Ids as they stand after EnsureEnvironmentIsDefined, which may have
            // reassigned them during this pass.
            var couplersButDefault = _newEnvironmentUserCouplers.Where(coupler => coupler.Id > 1);

            // Create scaled out listeners
            foreach (var coupler in couplersButDefault)
            {
                foreach (var defaultListener in defaultListeners)
                {
                    var scaledOutListener = new ListenerManagerConfig.Listener
                    {
                        Alias = "[env:" + GetCouplerName(coupler) + "]" + defaultListener.Alias,
                        Instances = defaultListener.Instances,
                        Kind = defaultListener.Kind,
                        ListenerConfig = (XmlDocument)defaultListener.ListenerConfig.Clone()
                    };
                    scaledOutListener.EnvId = coupler.Id;
                    updatedScaledOutListeners.Add(scaledOutListener);
                }
            }

            // Differs when the counts differ, or when some expected listener has no existing
            // listener equal to it under Listener.Equals.
            var listenersDiffer = updatedScaledOutListeners.Count != existingScaledOutListeners.Count
                || !updatedScaledOutListeners.All(expected => existingScaledOutListeners.Any(existing => expected.Equals(existing)));

            if (_updateFile & listenersDiffer)
            {
                OnDebug("Scaling out Cache Listeners");
                // Existing scaled-out listeners are removed by reference before the rebuilt set is
                // appended, so the primary listeners stay in place.
                existingScaledOutListeners.ForEach(listener =>
                    listenerManagerConfig.Listeners.Remove(listener));

                listenerManagerConfig.Listeners.AddRange(updatedScaledOutListeners);

                helper.Save(listenerManagerConfig);
            }

            return listenersDiffer;
        }

        /// <summary>
        /// Used only for listener aliases: the primary environment is tagged "default", any other
        /// by its connection string.
        /// </summary>
        private string GetCouplerName(OdbcEnvironmentUserCoupler coupler)
        {
            if (coupler.Id == EpicNetConfiguration.Environment.PrimaryEnvironmentId)
            {
                return Default;
            }
            return coupler.GetConnectionString();
        }

        /// <summary>
        /// Before MajorVersion.Epic2017 this matches GetCouplerName. From then on, any non-primary
        /// coupler uses its EnvironmentName, and the primary still uses "default".
        /// </summary>
        private string GetFunctionalType(OdbcEnvironmentUserCoupler coupler)
        {
            if (VersionHelper.IsLessThan(VersionHelper.GetMajorVersion(_packageVersion), MajorVersion.Epic2017))
            {
                if (coupler.Id == EpicNetConfiguration.Environment.PrimaryEnvironmentId)
                {
                    return Default;
                }
                return coupler.GetConnectionString();
            }
            if (coupler.Id == EpicNetConfiguration.Environment.PrimaryEnvironmentId)
            {
                return Default;
            }
            return coupler.EnvironmentName;
        }

        /// <summary>
        /// Differs from GetFunctionalType only from MajorVersion.Epic2017 on, where even the
        /// primary coupler is identified by its EnvironmentName.
        /// </summary>
        private string GetLogicalEnvironmentId(OdbcEnvironmentUserCoupler coupler)
        {
            if (VersionHelper.IsLessThan(VersionHelper.GetMajorVersion(_packageVersion), MajorVersion.Epic2017))
            {
                if (coupler.Id == EpicNetConfiguration.Environment.PrimaryEnvironmentId)
                {
                    return Default;
                }
                return coupler.GetConnectionString();
            }
            return coupler.EnvironmentName;
        }

        /// <summary>
        /// Returns the first coupler whose logical id equals the name ignoring case, or null if
        /// none does.
        /// </summary>
        private OdbcEnvironmentUserCoupler GetOdbcCouplerIfEnvironmentNameExists(string environmentName)
        {
            OdbcEnvironmentUserCoupler environmentCoupler = null;
            foreach (var coupler in _newEnvironmentUserCouplers)
            {
                if (GetLogicalEnvironmentId(coupler).Equals(environmentName, StringComparison.OrdinalIgnoreCase))
                {
                    environmentCoupler = coupler;
                    break;
                }
            }
            return environmentCoupler;
        }

        /// <summary>
        /// Before MajorVersion.Epic2017 the TCP Name is kept empty, so it is not compared.
        /// </summary>
        private bool CheckEnvironmentNameHasChanged(EpicNetConfiguration.Environment environment, OdbcEnvironmentUserCoupler coupler)
        {
            if (VersionHelper.IsLessThan(VersionHelper.GetMajorVersion(_packageVersion), MajorVersion.Epic2017))
            {
                return false;
            }
            return environment.ConnectionTypes.EpicTcpConfiguration.Name != GetLogicalEnvironmentId(coupler);
        }
    }
}
