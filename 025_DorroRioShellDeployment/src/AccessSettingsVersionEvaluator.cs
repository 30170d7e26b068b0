/*
 * Answers feature-support questions for one package version by casting it to MinimalPackageVersion
 * and comparing its major version against minimums in StandaloneLoginAccessConstants. Login access
 * settings also count as supported when the package includes any update whose name is in
 * LoginAccessSettingsUpdateNames, whatever the major version. ForceDisableLegacySettings is true
 * only when login access settings are supported but the major version is still below the
 * external-only minimum, so it and IsExternalOnlySettingSupported are never both true.
 */
using System;
using System.Linq;
using Epic.Release.Versioning;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Evaluates minimal package version for feature support and disabling Legacy settings
    /// </summary>
    internal class AccessSettingsVersionEvaluator : IAccessSettingsVersionEvaluator
    {
        /// <summary>
        /// Read-only after construction, so every property evaluates against the same version.
        /// </summary>
        private readonly PackageVersion _packageVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessSettingsVersionEvaluator"/> class.
        /// </summary>
        /// <param name="packageVersion"> The version of the package</param>
        public AccessSettingsVersionEvaluator(PackageVersion packageVersion)
        {
            // A null version is rejected here, so none of the properties need their own null
            // check.
            _packageVersion = packageVersion ?? throw new ArgumentNullException(nameof(packageVersion));
        }

        /// <inheritdoc />
        public bool IsExternalOnlySettingSupported =>
            ((MinimalPackageVersion) _packageVersion).MajorVersion.IsGreaterThanOrEqualTo(StandaloneLoginAccessConstants.MinimumExternalOnlyVersion);

        /// <inheritdoc />
        public bool AreLoginAccessSettingsSupported => ((MinimalPackageVersion) _packageVersion).MajorVersion.IsGreaterThanOrEqualTo(StandaloneLoginAccessConstants.MinimumLoginAccessSettingsVersion) ||
                                                       StandaloneLoginAccessConstants.LoginAccessSettingsUpdateNames.Any(_packageVersion.UpdatesIncluded.ContainsUpdateWithName);

        /// <inheritdoc />
        public bool IsOAuth2LoginAvailable => ((MinimalPackageVersion)_packageVersion).MajorVersion.IsGreaterThanOrEqualTo(StandaloneLoginAccessConstants.MinimumOAuth2MajorVersion);

        /// <inheritdoc />
        public bool IsStandaloneAccessSupported => ((MinimalPackageVersion)_packageVersion).MajorVersion.IsGreaterThanOrEqualTo(StandaloneLoginAccessConstants.MinimumStandaloneVersion);

        /// <inheritdoc />
        public bool ForceDisableLegacySettings => AreLoginAccessSettingsSupported && ((MinimalPackageVersion)_packageVersion).MajorVersion.IsLessThan(StandaloneLoginAccessConstants.MinimumExternalOnlyVersion);

        /// <inheritdoc />
        public bool IsPerimeterServerAvailable => ((MinimalPackageVersion)_packageVersion).MajorVersion.IsGreaterThanOrEqualTo(StandaloneLoginAccessConstants.MinimumPerimeterServerVersion);
    }
}
