using System;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Extension methods and conversion helpers for converting <see cref="ServiceStartupType"/>
    /// to strings, as well as converting string values to <see cref="ServiceStartupType"/> values.
    /// </summary>
    public static class ServiceStartupTypeUtilities
    {
        /// <summary>
        /// Converts the <see cref="ServiceStartupType"/> instance to a PowerShell string
        /// which can be used as a value to the -StartupType parameter of Set-Service.
        /// </summary>
        /// <param name="startupType">The <see cref="ServiceStartupType"/> instance.</param>
        /// <returns>String representation.</returns>
        /// <remarks>
        /// The PowerShell Set-Service command does not support 'Automatic
        /// (Delayed start)', instead we need to provide 'Automatic'.
        /// </remarks>
        public static string ToPowershellStartupTypeString(this ServiceStartupType startupType)
        {
            // AutomaticDelayedStart maps to Automatic here. ServiceHelper sends that case to
            // sc.exe before this is called. Any value without a case, including Unknown, returns
            // "Unknown".
            switch (startupType)
            {
                case ServiceStartupType.Automatic:
                case ServiceStartupType.AutomaticDelayedStart:
                    return "Automatic";
                case ServiceStartupType.Disabled:
                    return "Disabled";
                case ServiceStartupType.Manual:
                    return "Manual";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Gets the start up type from a Win32_Service start up mode string.
        /// </summary>
        /// <param name="serviceStartMode">Start up mode from Win32_Service.</param>
        /// <returns>The startup type.</returns>
        public static ServiceStartupType FromWin32ServiceStartMode(string serviceStartMode)
        {
            // Win32_Service uses "Auto", not "Automatic", and has no delayed-start value, so this
            // method never returns AutomaticDelayedStart. "Boot", "System" and any other text give
            // Unknown. A null input throws.
            if (serviceStartMode.Equals("Disabled", StringComparison.InvariantCultureIgnoreCase))
            {
                return ServiceStartupType.Disabled;
            }

            if (serviceStartMode.Equals("Manual", StringComparison.InvariantCultureIgnoreCase))
            {
                return ServiceStartupType.Manual;
            }

            if (serviceStartMode.Equals("Auto", StringComparison.InvariantCultureIgnoreCase))
            {
                return ServiceStartupType.Automatic;
            }

            return ServiceStartupType.Unknown;
        }
    }
}
