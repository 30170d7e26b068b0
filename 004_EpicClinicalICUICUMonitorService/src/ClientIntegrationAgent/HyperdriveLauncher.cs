/*
 * Finds or starts the client application by running an external launcher executable, then reads
 * back a JSON description of the running instance. The three entry points only choose a
 * LauncherMode and forward to RunLauncher. RunLauncher builds key=value arguments, locates the
 * launcher through the 64-bit registry view, runs it hidden while capturing stdout, and maps its
 * exit code. On every failure path it returns null and records a message in LauncherError, so
 * callers should read that property after a null result.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    internal class HyperdriveLauncher
    {
        /// <summary>
        /// LaunchOrFind adds no mode argument and leaves the choice to the launcher's own default
        /// behaviour.
        /// </summary>
        internal enum LauncherMode { LaunchOrFind, Find, Launch }

        private const string HYPERDRIVE_INSTALL_LOCATION_REGISTRY_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Hyperdrive";
        private const string HYPERDRIVE_INSTALL_LOCATION_REGISTRY_NODE = "InstallLocation";

        private const string HYPERDRIVE_LAUNCHER_INSTALLATION_SUBDIRECTORY_NAME = "VersionIndependent";
        private const string HYPERDRIVE_LAUNCHER_APPLICATION_NAME = "Launcher.exe";

        /// <summary>
        /// Written only on failure paths and never cleared, so after a successful call it may still
        /// hold the message from an earlier failure.
        /// </summary>
        internal string LauncherError { get; private set; }

        internal HyperdriveInstance LaunchOrFindInstance(string customerId, string environment, string timezone)
        {
            return RunLauncher(LauncherMode.LaunchOrFind, customerId, environment, timezone);
        }

        internal HyperdriveInstance FindInstance(string customerId, string environment, string timezone)
        {
            return RunLauncher(LauncherMode.Find, customerId, environment, timezone);
        }

        internal HyperdriveInstance LaunchInstance(string customerId, string environment, string timezone)
        {
            return RunLauncher(LauncherMode.Launch, customerId, environment, timezone);
        }

        /// <summary>
        /// Arguments are emitted in the fixed order env, tz, id, mode, and null values are skipped.
        /// For example, environment "PRD", timezone null, customerId "42" and mode Find give
        /// "env=PRD id=42 mode=Find". Values are not quoted. The call blocks until the launcher
        /// process exits.
        /// </summary>
        internal HyperdriveInstance RunLauncher(LauncherMode mode, string customerId, string environment, string timezone)
        {
            List<string> launcherArgs = new List<string>();
            if (environment != null)
            {
                launcherArgs.Add($"env={environment}");
            }

            if (timezone != null)
            {
                launcherArgs.Add($"tz={timezone}");
            }

            if (customerId != null)
            {
                launcherArgs.Add($"id={customerId}");
            }

            if (mode == LauncherMode.Find)
            {
                launcherArgs.Add("mode=Find");
            }

            if (mode == LauncherMode.Launch)
            {
                launcherArgs.Add("mode=Launch");
            }

            string args = string.Join(" ", launcherArgs);

            // The install directory lookup returns null, which happens
            // when the application is not installed.
            string installRoot = GetHyperdriveInstallDirectory();
            if (installRoot == null)
            {
                LauncherError = "Unable to find Hyperdrive Launcher";
                return null;
            }

            // The launcher sits in a fixed subdirectory of the registered install root, not in the
            // root itself.
            string installDir = Path.Combine(installRoot, HYPERDRIVE_LAUNCHER_INSTALLATION_SUBDIRECTORY_NAME);
            string launcherPath = Path.Combine(installDir, HYPERDRIVE_LAUNCHER_APPLICATION_NAME);

            // The registry entry can remain while the executable is gone. This case reports the
            // same message as a missing registry entry.
            if (!File.Exists(launcherPath))
            {
                LauncherError = "Unable to find Hyperdrive Launcher";
                return null;
            }

            // Redirecting stdout requires UseShellExecute to be false, and CreateNoWindow keeps a
            // console window from appearing.
            Process launcherProcess = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = launcherPath,
                    WorkingDirectory = installDir,
                    Arguments = args,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };
            launcherProcess.Start();
            // Reading stdout to the end before WaitForExit avoids a deadlock when the launcher
            // writes more output than the pipe buffer can hold.
            string launcherOutput = launcherProcess.StandardOutput.ReadToEnd();
            launcherProcess.WaitForExit();

            HyperdriveInstance hyperdriveInstance = null;
            // Exit codes 1 to 8 map to fixed messages, and any other non-zero code falls to the
            // default. Only code 0 can produce an instance.
            switch (launcherProcess.ExitCode)
            {
                // 0 - Success
                case 0:
                    // Success is the only case that uses stdout; output that deserializes to null
                    // also makes this method return null.
                    hyperdriveInstance = JsonConvert.DeserializeObject<HyperdriveInstance>(launcherOutput);
                    break;

                // 1 - Unkown error
                case 1:
                    LauncherError = "Unknown error.";
                    break;

                // 2 - Invalide args
                case 2:
                    LauncherError = "Invalid Args.";
                    break;

                // 3 - Timeout
                case 3:
                    LauncherError = "Launcher timeout.";
                    break;

                // 4 - Process creation failure
                case 4:
                    LauncherError = "Process creation failure.";
                    break;

                // 5 - Registration failure
                case 5:
                    LauncherError = "Registration failure";
                    break;

                // 6 - Configuration failure
                case 6:
                    LauncherError = "Configuration failure.";
                    break;

                // 7 - Environment connection failure
                case 7:
                    LauncherError = "Environment connection failure.";
                    break;

                // 8 - Subspace setup failure
                case 8:
                    LauncherError = "Subspace Setup Failure.";
                    break;

                default:
                    LauncherError = "Unknown exit code.";
                    break;
            }

            // ExitCode must be read before this call, because the process object cannot be queried
            // after disposal.
            launcherProcess.Dispose();
            return hyperdriveInstance;
        }

        /// <summary>
        /// Returns the InstallLocation value under the uninstall key in the 64-bit registry view.
        /// It returns null when the key or the value does not exist. The value is stored as an
        /// object, so ToString turns it into a path string.
        /// </summary>
        private static string GetHyperdriveInstallDirectory()
        {
            // With the Hyperdrive x64 installer, the x64-compiled launcher resides in an x64-specific appdata directory for
            // compatibility purposes, while the x84-compiled launcher resides in an x86-specific appdata directory.
            // To ensure we call the independent Hyperdrive launcher we use when Hyperdrive is not running, we must
            // open the view of the registry containing the Hyperdrive uninstaller so that we can extract the
            // location of the directory containing the launcher.

            //https://msdn.microsoft.com/en-us/library/microsoft.win32.registry.openbasekey(v=vs.100).aspx#Remarks
            using (RegistryKey localMachine64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                // The null-conditional operators carry a missing subkey or value through to a null
                // result instead of an exception.
                using (RegistryKey hyperdriveUninstallKey = localMachine64?.OpenSubKey(HYPERDRIVE_INSTALL_LOCATION_REGISTRY_KEY))
                {
                    return hyperdriveUninstallKey?.GetValue(HYPERDRIVE_INSTALL_LOCATION_REGISTRY_NODE)?.ToString();
                }
            }
        }
    }
}
