using System;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Represents a series of Windows Installer packages.
    /// </summary>
    public interface IMsiSeriesDefinition
    {
        /// <summary>
        /// Gets the UpgradeCode of the products in this series.
        /// </summary>
        Guid UpgradeCode { get; }

        /// <summary>
        /// Gets the lowest <see cref="Version" /> value to which the upgrades in this series can be applied.
        /// </summary>
        Version MinimumProductVersion { get; }
        
        /// <summary>
        /// Gets the lowest <see cref="Version" /> value that is not considered an upgrade regardless of the version
        /// ranges of the upgrades in the series.
        /// </summary>
        Version MinimumCompatibleVersion { get; }
    }
}
