using System;
using System.Security;
using System.ServiceProcess;
using Epic.Release.Administration.Service;
using Epic.Release.Remoting;
using Epic.Release.Service;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Defines a helper class for adding and modifying Windows service installers and properties.
    /// </summary>
    public static class WindowsServiceHelper
    {
        /// <summary>
        /// Adds a Windows service installer to the package.
        /// </summary>
        /// <param name="package">The package to modify.</param>
        /// <param name="serviceInfo">The metadata about the Windows service to add.</param>
        public static void AddServiceInstaller(DeploymentPackage package, IWindowsServiceInfo serviceInfo)
        {
            if (package == null) throw new ArgumentNullException(nameof(package));
            if (serviceInfo == null) throw new ArgumentNullException(nameof(serviceInfo));

            // A null result means the aggregate package has no installer for this service. The
            // service is skipped without error, and the package is left unchanged.
            var windowsServiceInstaller = package.AggregatePackageInfo.GetService(serviceInfo);

            if (windowsServiceInstaller == null)
            {
                return;
            }

            package.AddServiceInstaller(serviceInfo.ServiceId, windowsServiceInstaller);
        }
    }
}
