/*
 * Concrete builder that creates a plain DeploymentPackage keyed by the configuration's ProductId
 * and leaves every other property to the base Build, which calls CreatePackageObject first.
 */
using Epic.Release.Administration;
using Epic.Release.Diagnostics;
namespace Epic.Release.Deployment.Package {
    public class DeploymentPackageBuilder : DeploymentPackageBuilderBase<IDeploymentPackageConfiguration, DeploymentPackage> {
        public DeploymentPackageBuilder(IDownloadHelper downloadHelper) : base(downloadHelper) {
        }

        protected override DeploymentPackage CreatePackageObject(IDeploymentPackageConfiguration configuration) {
            return new DeploymentPackage(configuration.ProductId);
        }
    }
}
