/*
 * Holds the names shared by the proxy and the agent: registry value names under one root key, the
 * event-log source and log, the list delimiter and the event ID for update requests. Several names
 * are prefixes that callers complete with an application's numeric value. PathRegNode and
 * PathRegKey name the same value, "Path".
 */
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.Release.Distributed.AppSync
{
    internal static class Constants
    {
        internal const string CompanyName = "Epic";
        internal const string CompanyLegalName = "Epic Systems Corporation";
        internal const string ProductName = "Satellite";
        internal const string EventLogSource = "EpicSatellite";
        internal const string EventLogName = "Epic";
        internal const string RegistryRoot = "SOFTWARE\\" + CompanyLegalName;
        internal const string DistributedRegSubKey = ProductName;
        internal const string PathRegNode = "Path";
        internal const string ApiRegKeyNode = "Api";
        /// <summary>
        /// Completed with the application's number, e.g. "UpdateStatus_4", and read under the Api
        /// sub-key's major-version sub-key.
        /// </summary>
        internal const string UpdateStatus = "UpdateStatus_";
        /// <summary>
        /// Completed the same way, but read directly under the root key rather than under Api.
        /// </summary>
        internal const string ForceResultRegNodeBaseName = "UpdateAttemptResult_";
        internal const string ForceAppUpdateListRegNode = "ForceAppUpdateList";
        internal const int ForceUpdateEventID = 4;
        internal const string InstallCompletedRegNode = "InstallCompleted";
        internal const char ForceAppListDelim = ',';
        internal const string VersionRegKey = "Version";
        internal const string PathRegKey = "Path";
        internal const string ClientGuid = "ClientGuid";
        internal const string TelemetryAgentDataDirectoryRegNode = "TelemetryAgentDataDirectory";

        /// <summary>
        /// A new location on each get, in the 32-bit view of HKLM, so 64-bit processes read the
        /// same key as 32-bit ones.
        /// </summary>
        internal static IRegistryKeyLocation DistributedRoot
        {
            get
            {
                return new RegistryKeyLocation { Hive = RegistryHive.LocalMachine, View = RegistryView.Registry32, Path = RegistryRoot + "\\" + DistributedRegSubKey };
            }
        }
    }
}
