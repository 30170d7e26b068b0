/*
 * Queries and installs Windows Server roles and features by running the Get-WindowsFeature and
 * Install-WindowsFeature cmdlets in an in-process PowerShell instance. Each method creates its own
 * instance, wraps it in a PowerShellObservable and subscribes to it for that call only, so no
 * state is shared between calls. Query results become WindowsFeature objects. Installation
 * requires exactly one successful result object and reports through an out flag whether a restart
 * is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Remoting;

namespace Epic.Release.Distributed.Feature
{
    internal class WindowsFeatureHelper : AutomationObservableBase, IWindowsFeatureHelper
    {
        public IReadOnlyCollection<IWindowsFeature> GetWindowsFeatures(IReadOnlyCollection<string> features)
        {
            // The using blocks dispose in reverse order: the subscription ends first, then the
            // observable, then the PowerShell instance.
            using (var psInstance = PowerShell.Create())
            using (var psObservable = new PowerShellObservable(psInstance))
            using (SubscribeTo(psObservable))
            {
                // All names go in one call as the Name parameter. The output is returned in cmdlet
                // order and is not matched back to the requested names.
                psInstance
                    .AddCommand("Get-WindowsFeature")
                    .AddParameter("Name", features);

                var results = psInstance.Invoke();
                var psObjects = new List<WindowsFeature>();
                foreach (var psObject in results)
                {
                    psObjects.Add(new WindowsFeature(psObject));
                }
                return psObjects;
            }
        }

        public void InstallWindowsFeatures(IReadOnlyCollection<string> features, string logPath, out bool restartNeeded)
        {
            using (var psInstance = PowerShell.Create())
            using (var psObservable = new PowerShellObservable(psInstance))
            using (SubscribeTo(psObservable))
            {
                // Both preferences are set to Continue in their own statements before the cmdlet
                // runs, so its verbose and debug messages reach the PowerShell streams.
                // Assignments write no pipeline output, so they do not change the result count
                // checked below.
                psInstance
                    .AddScript("$VerbosePreference = 'Continue'")
                    .AddStatement();

                psInstance
                    .AddScript("$DebugPreference = 'Continue'")
                    .AddStatement();

                // Parameters added after AddCommand attach to this command, not to the preceding
                // scripts.
                psInstance.AddCommand("Install-WindowsFeature")
                    .AddParameter("Name", features);

                if (!string.IsNullOrWhiteSpace(logPath))
                {
                    psInstance.AddParameter("LogPath", logPath);
                }

                // Stop turns non-terminating cmdlet errors into terminating ones, so a failed
                // install makes Invoke throw rather than return output.
                psInstance.AddParameter("ErrorAction", "Stop");

                var results = psInstance.Invoke();

                // Exactly one result object is expected. No results throws; several results are
                // written to the debug output and then throw.
                if (results == null || results.Count() == 0)
                {
                    throw new Exception("No results returned from Install-WindowsFeature");
                }
                if (results.Count() > 1)
                {
                    OnDebug(string.Join(Environment.NewLine, results));
                    throw new Exception($"Install-WindowsFeature returned {results.Count()} results when only 1 result is expected.");
                }

                var result = results.First();
                // A false Success value throws here, so restartNeeded is read only after a
                // successful install.
                if (!RehydrationHelper.GetPropertyOrDefault<bool>(result, "Success"))
                {
                    throw new Exception("Install-WindowsFeature did not return success");
                }

                // The property holds an enum value, read by name. A read failure is logged and treated as no
                // restart needed.
                try
                {
                    restartNeeded = string.Equals(result.Properties["RestartNeeded"]?.Value?.ToString(), "Yes", StringComparison.OrdinalIgnoreCase);
                }
                catch (Exception e)
                {
                    restartNeeded = false;
                    OnVerbose($"Failed to read restart required status: {e}");
                }

                if (restartNeeded)
                {
                    OnVerbose("Windows feature installation requires restart");
                }
            }
        }
    }
}
