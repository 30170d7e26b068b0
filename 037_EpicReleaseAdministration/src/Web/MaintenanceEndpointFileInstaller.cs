using System;
using System.IO;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Keeps a web application's maintenance status in a file at the root of its web folder
    /// (<see cref="StatusFileName"/>, JSON), where the application's maintenance endpoint reads it. Installed means
    /// the file holds the wanted status; uninstalling removes the file.
    /// </summary>
    internal class MaintenanceEndpointFileInstaller : AutomationObservableBase, IMaintenanceEndpointFileInstaller
    {
        internal const string StatusFileName = "MaintenanceMode.json";

        public string PhysicalPath { get; set; }

        public MaintenanceModeStatus MaintenanceModeStatus { get; set; }

        public bool HasInstallData => !string.IsNullOrWhiteSpace(PhysicalPath);

        public bool HasUninstallData => HasInstallData;

        private string StatusFile => Path.Combine(Environment.ExpandEnvironmentVariables(PhysicalPath), StatusFileName);

        public InstallationStatus GetStatus()
        {
            if (!HasInstallData)
            {
                return InstallationStatus.Unknown;
            }

            if (!File.Exists(StatusFile))
            {
                return InstallationStatus.Absent;
            }

            var stored = JsonSerializationHelper.ConvertFromJson<MaintenanceEndpointFile>(File.ReadAllText(StatusFile));
            return stored?.MaintenanceModeStatus == MaintenanceModeStatus
                ? InstallationStatus.Installed
                : InstallationStatus.InstalledInDifferentConfiguration;
        }

        public InstallationStatus Install(bool whatIf, bool isRepair)
        {
            OnVerbose($"Setting the maintenance status in \"{StatusFile}\" to {MaintenanceModeStatus}.");
            if (!whatIf)
            {
                File.WriteAllText(StatusFile, JsonSerializationHelper.ConvertToJson(new MaintenanceEndpointFile { MaintenanceModeStatus = MaintenanceModeStatus }));
            }

            return GetStatus();
        }

        public InstallationStatus Uninstall(bool whatIf)
        {
            OnVerbose($"Removing \"{StatusFile}\".");
            if (!whatIf && File.Exists(StatusFile))
            {
                File.Delete(StatusFile);
            }

            return GetStatus();
        }

        private class MaintenanceEndpointFile
        {
            public MaintenanceModeStatus MaintenanceModeStatus { get; set; }
        }
    }
}
