/*
 * Lets a PowerShell parameter accept a string and bind it as an InstallLogModes value.
 */
using System;
using System.Management.Automation;

namespace Epic.Release.Deployment.WindowsInstaller {
    using Microsoft.Deployment.WindowsInstaller;

    /// <summary>Allows cmdlets to convert strings into <see cref="InstallLogModes"/> values using flags.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class WindowsInstallerLogModesAttribute : ArgumentTransformationAttribute {
        /// <inheritdoc />
        public override object Transform (EngineIntrinsics engineIntrinsics, object inputData) {
            // Non-string or empty input is returned unchanged for normal parameter binding.
            if (!(inputData is string text) || string.IsNullOrEmpty(text)) {
                return inputData;
            }

            // Enum member names are tried first, case-insensitively. If that fails, the text goes
            // to WindowsInstallerHelper.GetLogModes.
            if (!Enum.TryParse(text, true, out InstallLogModes logModes)) {
                logModes = WindowsInstallerHelper.GetLogModes(text);
            }

            return logModes;
        }
    }
}
