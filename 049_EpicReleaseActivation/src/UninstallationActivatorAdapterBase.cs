using Epic.Release.Deployment;

namespace Epic.Release.Activation
{
    /// <summary>
    /// Represents a base class for <see cref="IComponentActivator"/> implementations that use an
    /// installer component to perform uninstallation activation. Derived classes are responsible for
    /// creating the installer component and calling the Uninstall() method.
    /// </summary>
    public abstract class UninstallationActivatorAdapterBase : InstallableBasedActivatorAdapterBase
    {
        /// <summary>
        /// Uninstalls the component.
        /// </summary>
        /// <param name="installer">The installer used for the uninstallation.</param>
        /// <returns><c>true</c> if the uninstallation succeeded; otherwise <c>false</c>.</returns>
        internal override bool RunInstallableAction(IInstallable installer)
        {
            var result = installer.Uninstall(WhatIf);

            // A completed uninstall and one already performed both leave the component not installed
            // (Absent or Incompatible), so the step passes on a machine that no longer has the component.
            return DeploymentHelper.IsNotInstalled(result);
        }
    }
}
