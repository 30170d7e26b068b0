using System.Collections.Generic;
using Epic.Release.Administration;
using Epic.Release.Administration.Service;

namespace Epic.Release.Deployment.Package {
    /// <summary>
    /// What a deployment package is built from.
    /// </summary>
    public interface IDeploymentPackageConfiguration {
        string ProductId { get; }

        IDestinationFileInfo BasePackage { get; }

        IDestinationFileInfo PackPackage { get; }

        IDestinationFileInfo CustomPackPackage { get; }

        PackageDeploymentInfo DeploymentInfo { get; }

        IReadOnlyList<IWebApplicationConfigurationInfo> WebApplications { get; }

        IReadOnlyList<IWindowsServiceInfo> WindowsServices { get; }

        bool Force { get; }
    }
}
