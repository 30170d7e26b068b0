/*
 * Maps a feature-check result to an installation status, with IsInstalled taking precedence. For
 * example, installed but incompatible gives Installed, not installed but compatible gives Absent,
 * and neither gives Incompatible.
 */
using Epic.Release.Deployment;
using Epic.Release.Distributed.Feature;

namespace Epic.Release.Distributed.Deployment
{
    class FeatureResultToInstallationStatusConvertor
    {
        public static InstallationStatus ConvertToInstallationStatus(IFeatureResult featureResult)
        {
            if (featureResult.IsInstalled)
                return InstallationStatus.Installed;

            if (featureResult.IsCompatible)
                return InstallationStatus.Absent;

            return InstallationStatus.Incompatible;
        }
    }
}
