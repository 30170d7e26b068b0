using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Language;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Every method here reuses the caller's PowerShell instance and clears its Commands before
    /// adding new ones, so nothing from an earlier call is appended to the new pipeline.
    /// </summary>
    public static class ServiceHelper
    {
        /// <summary>
        /// Gets the status of the service.
        /// </summary>
        /// <param name="powershell">PowerShell instance.</param>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="server">Address of the server. Provided for debugging purposes.</param>
        /// <returns>The service status structure.</returns>
        public static ServiceStatusInfo GetStatus(PowerShell powershell, string serviceName, string server)
        {
            // Execute:
            // Get-Service -Name <service-name>
            powershell.Commands.Clear();
            powershell.Streams.Error.Clear();
            powershell.AddCommand("Get-Service");
            powershell.AddParameter("Name", serviceName);
            Collection<PSObject> results = powershell.Invoke();

            return ParseStatusResponse(results, powershell, serviceName, server);
        }

        /// <summary>
        /// Parses the response from the PowerShell 'Get-Service' command.
        /// </summary>
        /// <param name="resultObjects">Result objects.</param>
        /// <param name="powershell">PowerShell instance.</param>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="server">Address of the server. Provided for debugging purposes.</param>
        /// <returns>The service status structure.</returns>
        public static ServiceStatusInfo ParseStatusResponse(
            Collection<PSObject> resultObjects,
            PowerShell powershell,
            string serviceName,
            string server)
        {
            // Check for accurate result count
            ServiceStatusInfo status = new ServiceStatusInfo(serviceName);
            // Errors are checked before the result count. A missing service comes back as an error
            // record, not as an empty result.
            if (powershell.HadErrors)
            {
                // Only messages starting with this text map to NotFound, compared using the
                // current culture and ignoring case. Any other error gives Unknown with every
                // error message joined.
                if (powershell.Streams.Error.Any(r => r.Exception.Message.StartsWith(
                    "Cannot find any service",
                    StringComparison.CurrentCultureIgnoreCase)))
                {
                    status.Status = ServiceStatus.NotFound;
                    status.ErrorMessage = "The service " + status.ServiceName + " was not found on " + server + ".";
                }
                else
                {
                    status.Status = ServiceStatus.Unknown;
                    status.ErrorMessage = GetPSExceptionMessage(powershell.Streams.Error);
                }

                return status;
            }
            else
            {
                // With no error and no result, the service is still reported as NotFound, with the
                // same message.
                if (resultObjects.Count == 0)
                {
                    status.Status = ServiceStatus.NotFound;
                    status.ErrorMessage = "The service " + status.ServiceName + " was not found on " + server + ".";
                    return status;
                }

                // Get-Service -Name accepts wildcards, so a name like "svc*" can match several
                // services. That is reported as Unknown instead of picking one.
                if (resultObjects.Count > 1)
                {
                    status.Status = ServiceStatus.Unknown;
                    status.ErrorMessage =
                        "More than one " + status.ServiceName + " service was found. Check the installation of the package on " + server
                        + ".";
                    return status;
                }
            }

            // Deserialize
            PSObject service = resultObjects.First();
            ServiceStatus parsedServiceStatus;
            string statusToParse = Epic.Release.Remoting.RehydrationHelper.GetPropertyOrDefault<string>(service, "Status");
            // Parsing ignores case. A null or unrecognised status string gives Unknown and returns
            // before the startup check.
            if (Enum.TryParse(statusToParse, true, out parsedServiceStatus))
            {
                status.Status = parsedServiceStatus;
            }
            else
            {
                status.Status = ServiceStatus.Unknown;
                status.ErrorMessage = "Unable to parse status: " + statusToParse;
                return status;
            }

            // Get-Service shows a disabled service as Stopped, so the startup mode is queried only
            // for stopped services.
            if (status.Status.Equals(ServiceStatus.Stopped))
            {
                // Detect if the service has been disabled on the remote computer.
                ServiceStatusInfo startUpStatus = GetStartupType(serviceName, powershell);
                // On failure, the startup query's own result is returned instead. Its Status is
                // still Unknown from its constructor.
                if (!string.IsNullOrEmpty(startUpStatus.ErrorMessage))
                {
                    return startUpStatus;
                }

                // Only Disabled replaces Stopped. Other startup types leave Stopped in place, and
                // StartupType is not copied onto this result.
                if (startUpStatus.Status.Equals(ServiceStatus.Disabled))
                {
                    status.Status = ServiceStatus.Disabled;
                }
            }

            return status;
        }

        /// <summary>
        /// Gets the startup status of the service.
        /// </summary>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="powershell">PowerShell instance.</param>
        /// <returns>The service status structure.</returns>
        public static ServiceStatusInfo GetStartupType(string serviceName, PowerShell powershell)
        {
            ServiceStatusInfo status = new ServiceStatusInfo(serviceName);

            // Execute:
            // (Get-WmiObject win32_service | Where-Object { $_.name -eq '<service-name>' }).StartMode
            powershell.Commands.Clear();
            powershell.Streams.Error.Clear();
            // The name is escaped for a single-quoted literal, so a quote inside it cannot end the
            // string. PowerShell -eq compares case-insensitively.
            powershell.AddScript("(Get-WmiObject win32_service | Where-Object { $_.name -eq '" + EscapeSingleQuoted(serviceName) + "' }).StartMode");
            Collection<PSObject> results = powershell.Invoke();

            // Status stays Unknown in every error branch. Callers must check ErrorMessage.
            if (powershell.HadErrors)
            {
                status.ErrorMessage = GetPSExceptionMessage(powershell.Streams.Error);
            }
            else if (!results.Any<PSObject>())
            {
                // No results could have been returned from Win32_Service based on the service name
                // being present in the list of services.
                status.ErrorMessage = "Unable to detect if " + serviceName + " is disabled.";
            }
            else if (results.Count > 1)
            {
                status.ErrorMessage = "More than one " + serviceName + " service was found.";
            }
            else
            {
                // Single is safe because exactly one result remains. Typical values are "Auto",
                // "Manual" or "Disabled".
                string stringStatus = results.Single().ToString();
                ServiceStartupType serviceStartupType = ServiceStartupTypeUtilities.FromWin32ServiceStartMode(stringStatus);
                status.StartupType = serviceStartupType;
                if (serviceStartupType == ServiceStartupType.Disabled)
                {
                    status.Status = ServiceStatus.Disabled;
                }
            }

            return status;
        }

        /// <summary>
        /// Start, stop or restart a service.
        /// </summary>
        /// <param name="command">Command.</param>
        /// <param name="powershell">PowerShell instance.</param>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="errorMessage">Error message, if applicable.</param>
        /// <returns>True if succeeded; otherwise, false.</returns>
        public static bool ServiceMethod(string command, PowerShell powershell, string serviceName, out string errorMessage)
        {
            // Start / End / Restart the service.
            errorMessage = string.Empty;
            
            powershell.Commands.Clear();
            powershell.Streams.Error.Clear();
            // command is used as a cmdlet name exactly as given, e.g. "Start-Service",
            // "Stop-Service" or "Restart-Service". It must accept -Name.
            powershell.AddCommand(command);
            powershell.AddParameter("Name", serviceName);

            // Output is discarded. Success only means that no error record was written.
            powershell.Invoke();
            if (powershell.HadErrors)
            {
                errorMessage = GetPSExceptionMessage(powershell.Streams.Error);
                return false;
            }

            
            return true;
        }

        /// <summary>
        /// Sets the start up type for the service.
        /// </summary>
        /// <param name="startupType">Type of the start up.</param>
        /// <param name="powershell">PowerShell instance.</param>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="errorMessage">Error message, if applicable.</param>
        /// <returns>True if succeeded; otherwise, false.</returns>
        public static bool SetStartUpType(ServiceStartupType startupType, PowerShell powershell, string serviceName, out string errorMessage)
        {
            // Set Startup type.
            errorMessage = string.Empty;
            powershell.Commands.Clear();
            powershell.Streams.Error.Clear();

            if (startupType == ServiceStartupType.AutomaticDelayedStart)
            {
                // Automatic (Delayed start) is not an available option in the Set-Service powershell start up type.
                powershell.AddScript("sc.exe config '" + EscapeSingleQuoted(serviceName) + "' start= Delayed-Auto");
            }
            else
            {
                powershell.AddCommand("Set-Service");
                powershell.AddParameter("Name", serviceName);
                // AutomaticDelayedStart never reaches here. Unknown becomes the string "Unknown",
                // which is not a Set-Service startup type.
                powershell.AddParameter("StartupType", startupType.ToPowershellStartupTypeString());
            }

            powershell.Invoke();

            if (powershell.HadErrors)
            {
                errorMessage = GetPSExceptionMessage(powershell.Streams.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Kills the process associated with a particular service. Used for services which fail to exit.
        /// </summary>
        /// <param name="powershell">PowerShell instance.</param>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="errorMessage">Error message, if applicable.</param>
        /// <returns>True if succeeded; otherwise, false.</returns>
        public static bool KillProcess(PowerShell powershell, string serviceName, out string errorMessage)
        {
            errorMessage = string.Empty;

            // Get the PID of the service.
            // Execute:
            // $ServicePID = (Get-WmiObject win32_service | Where-Object { $_.name -eq '<service-name>' }).processID
            // $ServicePID
            powershell.Commands.Clear();
            powershell.Streams.Error.Clear();
            powershell.AddScript("$ServicePID = (Get-WmiObject win32_service | Where-Object { $_.name -eq '" + EscapeSingleQuoted(serviceName) + "' }).processID");
            // The second script outputs the PID stored by the first. The variable stays in the
            // runspace afterwards.
            powershell.AddScript("$ServicePID");
            Collection<PSObject> results = powershell.Invoke();

            if (powershell.HadErrors)
            {
                errorMessage = GetPSExceptionMessage(powershell.Streams.Error);
                return false;
            }
            // No result means no Win32_Service matched the name. More than one means several
            // matched, and none of them is killed.
            if (results.Count == 0)
            {
                errorMessage = "Failed to find the " + serviceName + " service process.";
                return false;
            }
            if (results.Count > 1)
            {
                errorMessage = "More than one " + serviceName + " service process was found.";
                return false;
            }

            // Parse the single result to get the PID
            PSObject pidObject = results.First();
            int pid;
            try
            {
                // Win32_Service reports ProcessId as an unsigned number. Values above
                // Int32.MaxValue, or non-numeric values, throw and land in the catch.
                pid = Convert.ToInt32(pidObject.BaseObject);
            }
            catch
            {
                errorMessage = "Unable to retrieve " + serviceName + " service process ID.";
                return false;
            }

            // ProcessId is 0 when the service has no running process. A null value also ends up
            // here, because Convert.ToInt32 returns 0 for null.
            if (pid == 0)
            {
                errorMessage = "Failed to find the " + serviceName + " service process.";
                return false;
            }

            // Kill the process.
            powershell.Commands.Clear();
            // This ends the whole host process. Any other services sharing that process stop with
            // it.
            powershell.AddCommand("Stop-Process");
            powershell.AddParameter("Id", pid);
            // Force is a switch, so it is added without a value. It stops the process without
            // prompting for confirmation.
            powershell.AddParameter("Force");

            powershell.Invoke();
            if (powershell.HadErrors)
            {
                errorMessage = GetPSExceptionMessage(powershell.Streams.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets PS exception message.
        /// </summary>
        /// <param name="errors">PS error collection.</param>
        /// <returns>The concatenated error string.</returns>
        public static string GetPSExceptionMessage(PSDataCollection<ErrorRecord> errors)
        {
            // Messages are joined in record order. An empty collection gives an empty string.
            return string.Join(
                Environment.NewLine,
                errors.Select(r => r.Exception.Message));
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted PowerShell string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The escaped value.</returns>
        private static string EscapeSingleQuoted(string value)
        {
            // Quote characters are doubled, e.g. a'b becomes a''b. Null becomes an empty string,
            // so the script then matches an empty name.
            return value == null ? string.Empty : CodeGeneration.EscapeSingleQuotedStringContent(value);
        }
    }
}
