/*
 * Decides whether the machine hosts a gateway collector by scanning installed Windows services.
 * The agent service's executable path, found through a WMI query, locates an appsettings.json
 * whose GatewayCollector flag is read. The collector service's executable directory is passed out
 * to the caller, and any read or parse failure counts as false.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using Newtonsoft.Json.Linq;
using System.Management;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.OpenTelemetry
{
    ///<inheritdoc cref="ICollectorMonitoringManager"/>
    internal class CollectorMonitoringManager : AutomationObservableBase, ICollectorMonitoringManager
    {
        private const string AppSettingsFileName = "appsettings.json";

        /// <inheritdoc />
        public bool IsGatewayCollectorMachine(out string collectorServiceDirectoryPath)
        {
            collectorServiceDirectoryPath = null;
            // Null means the agent service has not been met yet; its flag is read at most once
            // because the first branch requires it unset.
            bool? isGatewayCollectorMachine = default;

            var services = ServiceController.GetServices();

            foreach (var service in services)
            {
                if (!isGatewayCollectorMachine.HasValue && service.ServiceName.Equals("EpicTelemetryAgent", StringComparison.OrdinalIgnoreCase))
                {
                    isGatewayCollectorMachine = ReadAppSettings(GetServicePath(service.ServiceName));
                    // A false flag ends the scan at once, whether or not the out path has been
                    // found.
                    if (isGatewayCollectorMachine.Value == false) return false;
                }
                else if (string.IsNullOrEmpty(collectorServiceDirectoryPath) && service.ServiceName.Equals("EpicOpenTelemetryCollector", StringComparison.OrdinalIgnoreCase))
                {
                    collectorServiceDirectoryPath = Path.GetDirectoryName(GetServicePath(service.ServiceName));
                }

                // True comes back only once both services have been seen, in either order; if
                // either is absent, the loop ends and false is returned, though the out path may
                // already be set.
                if (isGatewayCollectorMachine.HasValue && !string.IsNullOrEmpty(collectorServiceDirectoryPath))
                {
                    return isGatewayCollectorMachine.Value;
                }
            }
            
            return false;
        }

        private bool ReadAppSettings(string servicePath)
        {
            try
            {
                // Any exception here, for example from a null service path, a missing file or
                // unparsable JSON, is caught and reported as false.
                string appsettingsPath = Path.Combine(Path.GetDirectoryName(servicePath), AppSettingsFileName);
                string appsettingsContent = File.ReadAllText(appsettingsPath);
                JObject jsonObject = JObject.Parse(appsettingsContent);
                return (bool)jsonObject.SelectToken("CollectorConfigurationParameters.GatewayCollector");
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal string GetServicePath(string serviceName)
        {
            // Backslashes and single quotes are escaped so the name fits inside the quoted string
            // of the WQL query.
            string escapedServiceName = serviceName.Replace("\\", "\\\\").Replace("'", "\\'");
            string query = "SELECT PathName FROM Win32_Service WHERE Name = '" + escapedServiceName + "'";
            using (var searcher = new ManagementObjectSearcher(query))
            {
                foreach (ManagementObject service in searcher.Get().Cast<ManagementObject>())
                {
                    string path = service["PathName"]?.ToString();
                    if (!string.IsNullOrEmpty(path))
                    {
                        // Surrounding quotes are trimmed and everything from the first ".exe" on
                        // is cut and re-appended, dropping arguments: "\"C:\Svc\agent.exe\" --run"
                        // becomes C:\Svc\agent.exe.
                        path = path.Trim('\"').Split(new[] { ".exe" }, StringSplitOptions.None)[0]+".exe";
                        return path;
                    }
                }
            }

            return null;
        }
    }
}
