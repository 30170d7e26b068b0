/*
 * Finds the maintenance mode token file of a Windows service and opens files with a short retry
 * loop. The token path comes from the ImagePath value in the service's registry key. WaitForFile
 * opens the file exclusively. Both methods report errors through OnError and return null instead
 * of throwing.
 */
using System;
using System.IO;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Diagnostics;
using Microsoft.Win32;

namespace DorroRio.Printing.Deployment
{
    public class EpsServiceHelper : AutomationObservableBase
    {
        public string GetMaintenanceFilePath(string serviceName)
        {
            var locator = new RegistryKeyLocator(RegistryHive.LocalMachine, RegistryView.Default,
                @"SYSTEM\CurrentControlSet\Services\" + serviceName);
            var path = RegistryHelper.GetValue(locator, ImagePathRegistryValueName);
            // A missing or empty ImagePath is reported and yields null, which callers treat as a
            // signal to stop.
            if (path == null || string.IsNullOrEmpty(path.ToString()))
            {
                OnError(Knowledgebase.GetFailedToFindEpsServiceError(
                    new InvalidOperationException("Could not locate the given instance of Epic Print Service."), this));
                return null;
            }

            // Quotes are removed, so a quoted path "C:\Svc\eps.exe" resolves to the directory
            // C:\Svc and the token file C:\Svc\MaintenanceMode.token.
            var exePath = path.ToString().Replace("\"", "");
            var rootPath = Path.GetDirectoryName(Path.GetFullPath(exePath));
            OnVerbose("Searching for maintenance mode file in " + rootPath + ".");
            return Path.Combine(rootPath, MaintenanceModeFilename);
        }

        public FileStream WaitForFile(string filePath, FileMode mode, FileAccess access)
        {
            var retries = 0;
            FileStream fs;

            while (true)
            {
                try
                {
                    // FileShare.None throws IOException while another process holds the file open.
                    // With MaxRetries at 9 that allows ten attempts and about 450 ms of sleeping
                    // before giving up. Other exception types are not caught here.
                    fs = new FileStream(filePath, mode, access, FileShare.None);
                }
                catch (IOException e)
                {
                    if (retries >= MaxRetries)
                    {
                        OnError(Knowledgebase.GetFailedToOpenMaintModeFileError(e, this));
                        fs = null;
                        break;
                    }

                    retries++;
                    System.Threading.Thread.Sleep(RetryDelayInMilliseconds);
                    continue;
                }

                break;
            }

            return fs;
        }


        private const string MaintenanceModeFilename = "MaintenanceMode.token";
        private const string ImagePathRegistryValueName = "ImagePath";
        private const int MaxRetries = 9;
        private const int RetryDelayInMilliseconds = 50;
    }
}
