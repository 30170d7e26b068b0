using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Epic.EnterpriseServices.Deployment.ConfigurationDocuments;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// Lookups shared by the install, uninstall and upgrade steps: the staging Interconnects installed on the machine
    /// (from the Windows Installer product registrations) and the processes running out of an install folder.
    /// </summary>
    internal class SharedHelper : AutomationObservableBase
    {
        private const string UninstallKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private const string StagingDisplayName = "Interconnect";

        /// <summary>
        /// The MSI products registered under a product code whose display name names the Interconnect, in both
        /// registry views.
        /// </summary>
        internal virtual IEnumerable<StagingInterconnect> GetStagingInstances()
        {
            var instances = new List<StagingInterconnect>();
            foreach (RegistryView view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
            {
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (RegistryKey uninstall = hklm.OpenSubKey(UninstallKeyPath))
                {
                    if (uninstall == null)
                    {
                        continue;
                    }

                    foreach (string productCode in uninstall.GetSubKeyNames())
                    {
                        if (!Guid.TryParse(productCode, out _) || instances.Any(i => string.Equals(i.ProductCode, productCode, StringComparison.OrdinalIgnoreCase)))
                        {
                            continue;
                        }

                        using (RegistryKey product = uninstall.OpenSubKey(productCode))
                        {
                            string displayName = product?.GetValue("DisplayName") as string;
                            if (displayName == null || displayName.IndexOf(StagingDisplayName, StringComparison.OrdinalIgnoreCase) < 0)
                            {
                                continue;
                            }

                            var staging = new StagingInterconnect
                            {
                                DisplayName = displayName,
                                DisplayVersion = product.GetValue("DisplayVersion") as string,
                                ProductCode = productCode,
                                Location = product.GetValue("InstallLocation") as string,
                            };
                            staging.HasRestrictedFeatures = ReadRestrictedFeatures(staging.Location);
                            OnDebug($"Found staging Interconnect {displayName} {staging.DisplayVersion} at '{staging.Location}'");
                            instances.Add(staging);
                        }
                    }
                }
            }

            return instances;
        }

        /// <summary>
        /// Stops with an error when a process runs out of the folder, since its files can't be replaced then.
        /// </summary>
        /// <param name="location">The install folder.</param>
        /// <param name="includeServiceProcesses">False to leave out the instance's service host (stopped with its service).</param>
        internal virtual void CheckForRunningProcesses(string location, bool includeServiceProcesses)
        {
            if (string.IsNullOrEmpty(location))
            {
                return;
            }

            string folder = Path.GetFullPath(location).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var running = new List<string>();
            foreach (Process process in Process.GetProcesses())
            {
                string path;
                try
                {
                    path = process.MainModule?.FileName;
                }
                catch (Exception)
                {
                    continue;
                }

                if (path == null || !path.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                if (!includeServiceProcesses && Path.GetFileName(path).StartsWith("EpicSvcMaster", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                running.Add($"{process.ProcessName} ({process.Id})");
            }

            if (running.Count > 0)
            {
                throw new InvalidOperationException($"Processes are running from '{location}': {string.Join(", ", running)}. Close them and retry.");
            }

            OnDebug($"No processes are running from '{location}'.");
        }

        internal virtual RegistryKeyFactory GetRegistryKeyFactory()
        {
            return new RegistryKeyFactory();
        }

        private static bool? ReadRestrictedFeatures(string location)
        {
            string configFile = string.IsNullOrEmpty(location) ? null : Path.Combine(location, "System", "ConfigEditor.exe.config");
            if (configFile == null || !File.Exists(configFile))
            {
                return null;
            }

            return new ConfigEditorExeConfigurationDocument(configFile).ReadRestrictedFeaturesFlag();
        }
    }
}
