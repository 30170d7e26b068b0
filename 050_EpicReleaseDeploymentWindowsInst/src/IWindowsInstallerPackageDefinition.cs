using System;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Represents a base package in a patch family by it's product and package code.
    /// </summary>
    public interface IWindowsInstallerPackageDefinition : IEquatable<IWindowsInstallerPackageDefinition>
    {
        /// <summary>
        /// Gets the ProductCode of the base package.
        /// </summary>
        Guid ProductCode { get; }

        /// <summary>
        /// Gets the PackageCode of the base package, typically null.
        /// </summary>
        Guid? PackageCode { get; }
    }
}
