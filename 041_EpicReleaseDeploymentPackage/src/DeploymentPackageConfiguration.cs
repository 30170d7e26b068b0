/*
 * Settable data holder for building a deployment package. Explicit interface implementations
 * expose the package files as IDestinationFileInfo and the arrays as IReadOnlyList. Callers
 * therefore fill concrete DestinationFileInfo values and arrays, while
 * DeploymentPackageBuilderBase reads only the interface view. A null WebApplications or
 * WindowsServices array means no installers of that kind are added.
 */
using System.Collections.Generic;
using Epic.Release.Administration;
using Epic.Release.Administration.Service;

namespace Epic.Release.Deployment.Package {
    public class DeploymentPackageConfiguration : IDeploymentPackageConfiguration {
        public string ProductId { get; set; }

        IDestinationFileInfo IDeploymentPackageConfiguration.BasePackage { get => BasePackage; }
        public DestinationFileInfo BasePackage { get; set; }

        IDestinationFileInfo IDeploymentPackageConfiguration.PackPackage { get => PackPackage; }
        public DestinationFileInfo PackPackage { get; set; }

        IDestinationFileInfo IDeploymentPackageConfiguration.CustomPackPackage { get => CustomPackPackage; }
        public DestinationFileInfo CustomPackPackage { get; set; }

        public PackageDeploymentInfo DeploymentInfo { get; set; }

        IReadOnlyList<IWebApplicationConfigurationInfo> IDeploymentPackageConfiguration.WebApplications { get => WebApplications; }
        public WebApplicationConfigurationInfo[] WebApplications { get; set; }

        IReadOnlyList<IWindowsServiceInfo> IDeploymentPackageConfiguration.WindowsServices { get => WindowsServices; }
        public WindowsServiceInfo[] WindowsServices { get; set; }

        public bool Force { get; set; }

        public bool WarnIfErrorSettingNetworkDirectory { get; set; }
    }
}
