/*
 * Joins the generic deployment package configuration with the Hyperspace Web setting parameters,
 * and adds the operational database environment the package targets.
 */
using Epic.Release.Administration.Web;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Deployment.Package;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// HyperspaceWeb service and environment configuration
    /// </summary>
    public interface IHyperspaceWebPackageConfiguration : IDeploymentPackageConfiguration, IHyperspaceWebConfigurationSettingParameters
    {
        OdbEnvironment EnvironmentConfiguration { get; }
    }
}
