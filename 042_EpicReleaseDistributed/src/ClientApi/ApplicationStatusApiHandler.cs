using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Distributed.AppSync;
using Epic.Release.Distributed.AppSync.Threading;
using Epic.Release.Distributed.AppSync.Versioning;
using Epic.Release.Distributed.Install;
using Epic.Release.Extensions;
using Epic.Release.Threading.Global;
using Epic.Release.Distributed.Registry;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// Handles components of the <see cref="IAgentApi"/> relating to setting and viewing application update statuses.
    /// </summary>
    internal class ApplicationStatusApiHandler : IApplicationStatusApiHandler
    {
        private const string ForceUpdateResultValuePrefix = "UpdateAttemptResult_";
        private const string ForceAppUpdateListValueName = "ForceAppUpdateList";
        private readonly IRegistryModule _registryModule;
        /// <summary>
        /// Pairs that ClearAllApplicationUpdateStatuses leaves in place. Because this is a set,
        /// adding a pair twice has no effect.
        /// </summary>
        private HashSet<MajorVersionApplicationPair> _applicationsNotToClear = new HashSet<MajorVersionApplicationPair>();

        public ApplicationStatusApiHandler(IRegistryModule registryModule)
        {
            this._registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
        }

        /// <summary>
        /// Rejects an undefined application before it checks for a null version.
        /// </summary>
        public void AddApplicationNotToClear(
            Version version, ClientApi.Application application)
        {
            if (!Enum.IsDefined(typeof(ClientApi.Application), application))
            {
                throw new ArgumentException("Value is not defined", nameof(application));
            }

            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }

            this._applicationsNotToClear.Add(new MajorVersionApplicationPair(version, application));
        }

        /// <summary>
        /// Removing a pair that is not in the set has no effect.
        /// </summary>
        public void RemoveApplicationNotToClear(Version version, ClientApi.Application application)
        {
            if (!Enum.IsDefined(typeof(ClientApi.Application), application))
            {
                throw new ArgumentException("Value is not defined", nameof(application));
            }

            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }

            this._applicationsNotToClear.Remove(new MajorVersionApplicationPair(version, application));
        }

        /// <summary>
        /// Sets the update status for a given version/application.
        /// </summary>
        /// <param name="status">The update status of an application.</param>
        ///
        /// <remarks>
        /// This method can be used to clear view statuses independently without using the
        /// <see cref="FinishUpdateApplicationAsync"/> method if view status is in Pending/WaitingForRestart
        /// </remarks>
        /// <exception cref="ArgumentException">Thrown when the <see cref="ApplicationUpdateStatus"/> is not defined.</exception>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="version"/> is null.</exception>
        public void SetUpdateStatus(
            Version version, ClientApi.Application application, ApplicationUpdateStatus status)
        {
            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }

            if (!Enum.IsDefined(typeof(ClientApi.Application), application))
            {
                throw new ArgumentException("Value is not defined", nameof(application));
            }

            if (!Enum.IsDefined(typeof(ApplicationUpdateStatus), status))
            {
                throw new ArgumentException("Value is not defined", nameof(status));
            }

            // Value name is UpdateStatus followed by the numeric application value.
            string appKeyName = GetApplicationKeyName(application);

            // Writes the same status under every version key form, so readers find it whichever
            // form they look up.
            this.DoOnAllApiVersionKeys(
                version,
                registryKey => { registryKey.SetValue(appKeyName, (int)status); });
        }

        /// <summary>
        /// Deletes the update status of an application for the given version.
        /// </summary>
        /// <remarks>
        /// This method can be used to delete update statuses independently without using the
        /// <see cref="FinishUpdateApplicationAsync"/> method if view status is in Pending/WaitingForRestart
        /// </remarks>
        /// <exception cref="ArgumentException">Thrown when the application is not defined.</exception>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="version"/> is null.</exception>
        /// <exception cref="Win32Exception">There was a failure opening one of the registry keys.</exception>
        public void DeleteUpdateStatus(Version version, ClientApi.Application application)
        {
            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }

            if (!Enum.IsDefined(typeof(ClientApi.Application), application))
            {
                throw new ArgumentException("Value is not defined", nameof(application));
            }

            string appKeyName = GetApplicationKeyName(application);

            // Missing values are skipped. Version keys are still created even when there is
            // nothing to delete.
            this.DoOnAllApiVersionKeys(
                version,
                registryKey => { registryKey.DeleteValueIfExists(appKeyName); });
        }

        /// <summary>
        /// Deletes every status value except protected pairs, and removes version keys left empty.
        /// Holds the same lock as DoOnAllApiVersionKeys.
        /// </summary>
        public void ClearAllApplicationUpdateStatuses()
        {
            using (AgentApiMutex.GetLock())
            {
                using (var key = this._registryModule.OpenBaseKey())
                {
                    using (var apiKey = key.OpenSubKeyWritable(InstallConstants.ApiRegistryPath))
                    {
                        // No API key means there are no statuses, so nothing is cleared.
                        if (apiKey == null)
                        {
                            return;
                        }

                        foreach (var subKeyName in apiKey.GetSubKeyNames())
                        {
                            // Any failure, including an unparsable version key name, abandons only
                            // the current version key. The key is then left in place without the
                            // empty-key check.
                            try
                            {
                                var version = subKeyName.ParseWithSingleVersionsAllowed();
                                using (var subKey = apiKey.OpenSubKeyWritable(subKeyName))
                                {
                                    foreach (var valueName in subKey.GetValueNames())
                                    {
                                        // Splits at the first '_' only, so the part after it keeps
                                        // any later underscores.
                                        var valueTuple = valueName.Split(new[] { '_' }, 2);
                                        // Names written by GetApplicationKeyName match here only
                                        // if UpdateStatus ends with its single '_'.
                                        if (valueTuple[0].Equals(
                                                InstallConstants.UpdateStatus.Substring(
                                                    0,
                                                    InstallConstants.UpdateStatus.Length - 1)))
                                        {
                                            // Enum.Parse accepts the numeric text written by
                                            // GetApplicationKeyName. A name that is not parseable
                                            // throws, and the outer catch handles it.
                                            var application =
                                                (Epic.Release.Distributed.ClientApi.Application)Enum.Parse(typeof(Epic.Release.Distributed.ClientApi.Application),
                                                    valueTuple[1]);

                                            var applicationVersionPair =
                                                new MajorVersionApplicationPair(version, application);

                                            if (!this._applicationsNotToClear.Contains(applicationVersionPair))
                                            {
                                                subKey.DeleteValue(valueName);
                                            }
                                        }
                                    }

                                    // The key is deleted only if every value was removed. A
                                    // protected status or any other value keeps the version key.
                                    if (subKey.GetValueNames().Count == 0)
                                    {
                                        // the sub keys may have just been cleaned up, thus prompting this delete.
                                        try
                                        {
                                            apiKey.DeleteSubKey(subKeyName);
                                        }
                                        catch
                                        {
                                            // Swallow further errors.
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // Swallow any exceptions.
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Protects every status that is currently in the registry, so a later clear keeps all of
        /// them. This method does not take AgentApiMutex.
        /// </summary>
        public void SetRegistryEntriesAsThoseApplicationNotToClear()
        {
            using (var key = this._registryModule.OpenBaseKey())
            {
                using (var apiKey = key.OpenSubKeyWritable(InstallConstants.ApiRegistryPath))
                {
                    if (apiKey == null)
                    {
                        return;
                    }

                    foreach (var subKeyName in apiKey.GetSubKeyNames())
                    {
                        try
                        {
                            var version = subKeyName.ParseWithSingleVersionsAllowed();
                            using (var subKey = apiKey.OpenSubKeyWritable(subKeyName))
                            {
                                foreach (var valueName in subKey.GetValueNames())
                                {
                                    var valueTuple = valueName.Split(new[] { '_' }, 2);
                                    if (valueTuple[0].Equals(
                                            InstallConstants.UpdateStatus.Substring(
                                                0,
                                                InstallConstants.UpdateStatus.Length - 1)))
                                    {
                                        var application = (Epic.Release.Distributed.ClientApi.Application)Enum
                                            .Parse(typeof(Epic.Release.Distributed.ClientApi.Application), valueTuple[1]);
                                        // Duplicates across the version key forms collapse in the
                                        // set.
                                        this._applicationsNotToClear.Add(new MajorVersionApplicationPair(version, application));
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Swallow any exceptions.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Answers the forced updates that applications queued through the agent's API (Api\ForceAppUpdateList, as
        /// <see cref="IRegistryModule.ReadForcedUpdateApps"/> read it): stores the result of each application as
        /// UpdateAttemptResult_ followed by its number on the Satellite key, takes the answered entries and those that
        /// name no application off the list, then sets each application's Installed_ event, after which the
        /// requester reads the result. Entries queued after the list was read stay for the next pass.
        /// </summary>
        public void SetForcedUpdateResults(
            Tuple<IReadOnlyList<ClientApi.Application>, IReadOnlyList<string>> forcedApps, ForceUpdateResult result)
        {
            using (AgentApiMutex.GetLock())
            using (var baseKey = this._registryModule.OpenBaseKey())
            using (var satelliteKey = this._registryModule.OpenDistributedKeyWritable(baseKey))
            using (var apiKey = satelliteKey.OpenSubKeyWritable(InstallConstants.ApiRegistryKeyNode))
            {
                foreach (var application in forcedApps.Item1)
                {
                    satelliteKey.SetValue(ForceUpdateResultValuePrefix + (short)application, result.ToString());
                }

                // Entries are matched the way ReadForcedUpdateApps parses them.
                var remaining = (apiKey.GetValue(ForceAppUpdateListValueName)?.ToString() ?? string.Empty).Split(',')
                    .Where(entry => !string.IsNullOrWhiteSpace(entry))
                    .Where(entry => Enum.TryParse(entry, out ClientApi.Application application)
                        ? !forcedApps.Item1.Contains(application)
                        : !forcedApps.Item2.Contains(entry));
                apiKey.SetValue(ForceAppUpdateListValueName, string.Join(",", remaining));
            }

            foreach (var application in forcedApps.Item1)
            {
                using (IGlobalEventWaitHandle installed = new ForceUpdateFinishedEventWaitHandle(application))
                {
                    installed.Set();
                }
            }
        }

        /// <summary>
        /// Transforms the full <see cref="Version"/> to the base version holding only the Major value.
        /// This is used to formulate versions used in the registry.
        /// </summary>
        /// <example>
        /// Version "5.2.2.0510" will return a version of "5.0.0.0".
        /// </example>
        /// <param name="version">FullVersion to transform to an majorized version key.</param>
        /// <returns>The transformed Version.</returns>
        private static Version TransformToMajorBaseVersion(Version version)
        {
            return new Version(version.Major, 0, 0, 0);
        }

        /// <summary>
        /// Gets a single HashSet with all combinations of an provided Version, including the representative string, the full version passed, and the transformed major.
        /// This is to cover all permutations of version key that could be used when adding a key.
        /// </summary>
        /// <seealso cref="MajorSideBySide.GetRepresentativeVersionString"/>
        /// <param name="version">Version to transform to a HashSet of all permutations.</param>
        /// <returns>HashSet of all version permuatations.</returns>
        internal ISet<string> GetAllRegistryVersionStrings(Version version)
        {
            return new HashSet<string>
            {
                MajorSideBySide.GetRepresentativeVersionString(version),
                TransformToMajorBaseVersion(version).ToString(2),
                version.ToString(2)
            };
        }

        private void DoOnAllApiVersionKeys(Version version, Action<IRegistryKey> action)
        {
            // Computed before the lock is taken, so no registry access is needed for it.
            var apiVersionKeys = this.GetAllRegistryVersionStrings(version);
            using (AgentApiMutex.GetLock())
            {
                using (var baseKey = this._registryModule.OpenBaseKey())
                using (var apiRegistryKey = this._registryModule.OpenApiKeyReadWrite(baseKey))
                {
                    foreach (string subKeyName in apiVersionKeys)
                    {
                        // CreateSubKey opens the key or creates it when missing, so every version key
                        // form exists afterwards.
                        using (var subKey = apiRegistryKey.CreateSubKey(subKeyName))
                        {
                            action(subKey);
                        }
                    }
                }
            }
        }

        internal static string GetApplicationKeyName(ClientApi.Application application)
        {
            // Example: an application whose value is 3 is stored under UpdateStatus followed by
            // "3".
            return InstallConstants.UpdateStatus + (int)application;
        }
    }
}
