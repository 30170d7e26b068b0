/*
 * Decides whether the installed .NET runtimes and the ASP.NET Core module meet a configured set of
 * per-framework version requirements. CheckFeature gets the installed frameworks from the runtime
 * finder. FindHighestAcceptableRuntimeVersions then keeps the highest acceptable version of each
 * required framework, judged by IsVersionAcceptableRuntime. CheckFeature fails if any required
 * framework has no acceptable version, and only after that asks the module finder. The result
 * records whether any chosen version is in the compatible-only range, and carries a display name
 * built from the highest chosen version.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Administration;
using Epic.Release.Data;
using Epic.Release.Administration.Web;

namespace Epic.Release.Distributed.Feature
{
    public class DotNetRuntimeFeatureCheck : FeatureCheckBase
    {
        /// <summary>
        /// Supplies the requirements keyed by framework name and the base display name; it is read
        /// on each CheckFeature call and never changed here.
        /// </summary>
        private readonly DotNetRuntimeFeatureCheckInput _featureCheckInput;
        private readonly IDotNetInstalledRuntimesFinder _dotNetInstalledRuntimesFinder;
        private readonly IAspNetCoreModuleFinder _aspNetCoreModuleFinder;

        /// <summary>
        /// All three dependencies are required. A null throws at construction, so CheckFeature uses
        /// them without further checks.
        /// </summary>
        public DotNetRuntimeFeatureCheck(DotNetRuntimeFeatureCheckInput featureCheckInput, IDotNetInstalledRuntimesFinder dotNetInstalledRuntimesFinder, IAspNetCoreModuleFinder aspNetCoreModuleFinder)
        {
            _featureCheckInput = featureCheckInput ?? throw new ArgumentNullException(nameof(featureCheckInput));
            _dotNetInstalledRuntimesFinder = dotNetInstalledRuntimesFinder ?? throw new ArgumentNullException(nameof(dotNetInstalledRuntimesFinder));
            _aspNetCoreModuleFinder = aspNetCoreModuleFinder ?? throw new ArgumentNullException(nameof(aspNetCoreModuleFinder));
        }

        public override IFeatureResult CheckFeature()
        {
            IReadOnlyCollection<DotNetRuntimeFramework> frameworks;
            // The value returned by SubscribeTo is disposed as soon as the query returns, so the
            // subscription covers only this one call.
            using (SubscribeTo(_dotNetInstalledRuntimesFinder))
            {
                frameworks = _dotNetInstalledRuntimesFinder.GetInstalledRuntimeFrameworks();
            }

            // The requirements are cloned with an OrdinalIgnoreCase comparer. The result map uses
            // the same comparer, so a framework name matches its requirement whatever its letter
            // case.
            IDictionary<string, DotNetRuntimeVersionRequirement> versionRequirements =
                _featureCheckInput.RuntimeVersionRequirements.Clone(StringComparer.OrdinalIgnoreCase);

            var highestAcceptableVersions = FindHighestAcceptableRuntimeVersions(frameworks, versionRequirements);

            // anyCompatible becomes true when at least one framework's chosen version met only
            // MinimumCompatibleVersion. reportedVersion tracks the highest chosen version across
            // all frameworks.
            bool anyCompatible = false;
            Version reportedVersion = null;
            foreach (var versionDetails in highestAcceptableVersions.Values)
            {
                // A null entry means a required framework had no acceptable installed version. The
                // check then fails at once, with no display name, and the module finder is never
                // queried.
                if (versionDetails == null)
                {
                    return new FeatureResult(false);
                }

                if (versionDetails.OnlyCompatibleVersion)
                {
                    anyCompatible = true;
                }

                // Example: chosen versions 6.0.5 and 8.0.1 for two frameworks leave
                // reportedVersion at 8.0.1. With no requirements the loop does not run and
                // reportedVersion stays null.
                if (reportedVersion == null || reportedVersion < versionDetails.Version)
                {
                    reportedVersion = versionDetails.Version;
                }
            }

            // Reached only when every required framework has an acceptable version. A missing
            // module still fails the check.
            using (SubscribeTo(_aspNetCoreModuleFinder))
            {
                if (!_aspNetCoreModuleFinder.IsInstalled())
                {
                    return new FeatureResult(false);
                }
            }

            // The constructor argument is the inverse of anyCompatible. If every chosen version
            // met its ideal minimum, the result is FeatureResult(true) with IsCompatible false. If
            // any chosen version is compatible-only, the result is FeatureResult(false) with
            // IsCompatible true.
            return new FeatureResult(!anyCompatible)
            {
                DisplayName = DetermineDisplayName(reportedVersion),
                IsCompatible = anyCompatible
            };
        }

        /// <summary>
        /// Returns one entry for every requirement key, with null where no acceptable version is
        /// installed. Frameworks not named in the requirements are skipped. Only a strictly higher
        /// version replaces an entry. A compatible-only version is always below MinimumVersion, so
        /// any ideal version outranks every compatible one. That is how a compatible version
        /// survives only when no ideal one exists.
        /// </summary>
        private Dictionary<string, FeatureVersionInformation> FindHighestAcceptableRuntimeVersions(IReadOnlyCollection<DotNetRuntimeFramework> dotNetRuntimeFrameworks, IDictionary<string, DotNetRuntimeVersionRequirement> runtimeVersionRequirements)
        {
            var acceptableFeatureVersions = new Dictionary<string, FeatureVersionInformation>(StringComparer.OrdinalIgnoreCase);

            // Seeding every key with null lets CheckFeature detect a required framework that had
            // no match. The indexer reads below also rely on the key already being present.
            foreach (var key in runtimeVersionRequirements.Keys)
            {
                acceptableFeatureVersions[key] = null;
            }

            foreach (var runtime in dotNetRuntimeFrameworks)
            {
                if (runtimeVersionRequirements.TryGetValue(runtime.Name, out var runtimeVersionRequirement) && IsVersionAcceptableRuntime(runtime, runtimeVersionRequirement, out var onlyCompatible))
                {
                    if (acceptableFeatureVersions[runtime.Name] == null || acceptableFeatureVersions[runtime.Name].Version < runtime.Version)
                    {
                        acceptableFeatureVersions[runtime.Name] = new FeatureVersionInformation { Version = runtime.Version, OnlyCompatibleVersion = onlyCompatible };
                    }
                }
            }

            return acceptableFeatureVersions;
        }

        /// <summary>
        /// The checks run in a fixed order. The exclusive upper bound comes first, so a too-new
        /// version is rejected even though it meets MinimumVersion. Example with minimum 6.0,
        /// excluded maximum 7.0 and minimum compatible 5.0: 7.0.1 is rejected, 6.0.3 is ideal,
        /// 5.0.9 is compatible-only and 3.1 is rejected.
        /// </summary>
        private bool IsVersionAcceptableRuntime(DotNetRuntimeFramework runtime, DotNetRuntimeVersionRequirement dotNetRuntimeVersionRequirement, out bool onlyCompatibleVersion)
        {
            // Cleared first so that the out value is false on every path except the
            // compatible-only one.
            onlyCompatibleVersion = false;

            // If the installed version is too new, it is not acceptable
            if (dotNetRuntimeVersionRequirement.ExcludedMaximumVersion != null && runtime.Version >= dotNetRuntimeVersionRequirement.ExcludedMaximumVersion)
            {
                return false;
            }

            // Ideal version
            if (runtime.Version >= dotNetRuntimeVersionRequirement.MinimumVersion)
            {
                return true;
            }

            // Compatible version - we will accept this if no other versions of the framework was found
            if (dotNetRuntimeVersionRequirement.MinimumCompatibleVersion != null && 
                runtime.Version >= dotNetRuntimeVersionRequirement.MinimumCompatibleVersion)
            {
                onlyCompatibleVersion = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example: base name "Runtime" and version 6.0.5 give "Runtime 6.0.5". A blank base name
        /// or a null version gives null.
        /// </summary>
        private string DetermineDisplayName(Version highestVersion)
        {
            if (!string.IsNullOrWhiteSpace(_featureCheckInput.BaseDisplayName) && highestVersion != null)
            {
                return string.Format("{0} {1}", _featureCheckInput.BaseDisplayName, highestVersion);
            }
            return null;
        }

        /// <summary>
        /// Pairs the highest acceptable version of one framework with whether that version met only
        /// the compatible minimum.
        /// </summary>
        private class FeatureVersionInformation
        {
            public Version Version { get; set; }

            public bool OnlyCompatibleVersion { get; set; }
        }

    }
}
