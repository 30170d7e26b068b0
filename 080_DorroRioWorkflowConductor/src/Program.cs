/*
 * Works out which Workflow Conductor version an environment needs and launches the matching
 * middleware executable with the caller's arguments. Main reads env: and retrytime: arguments,
 * then takes one of three paths. A registry Interconnect URL is preferred and queried through the
 * Interconnect retry loop. Otherwise an environment ID is looked up through VersionLookup. With
 * neither, control goes to the environment-conversion program. A usable version string is split
 * into major and minor and passed to LaunchApplication, which resolves the install folder and
 * starts the executable; each failure path releases any VersionLookup connection and shows a
 * message box.
 */
using DorroRio.EnvironmentVersionLookup;
using DorroRio.APISupport;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Web.Script.Serialization;
using System.Net;
using System.Diagnostics;

namespace DorroRio.WorkflowConductor
{
    class Program
    {
        /// <summary>
        /// Every argument is copied into commandLine whether or not it was recognised, so env: and
        /// retrytime: reach the launched program too. The failed flag starts true, and only a
        /// successful lookup inside a loop clears it.
        /// </summary>
        static void Main(string[] args)
        {
            string commandLine = "";
            string environmentID = "";
            int retryTime = 0;
            bool failed = true;
            bool absoluteFailure = false;
            string wfcVersion;
            string major, minor;
            VersionLookup versionLookup;
            string interconnectURL;

            for (int i = 0; i < args.Length; ++i)
            {
                // Matching is case-insensitive, but the value is cut from the original argument,
                // so "ENV:Prod" yields "Prod". If an option appears more than once, the last one
                // wins.
                if (args[i].ToLower().Contains("env:"))
                {
                    int envLoc = args[i].ToLower().IndexOf("env:");
                    environmentID = args[i].Substring(envLoc + 4);
                }

                if (args[i].ToLower().Contains("retrytime:"))
                {
                    int timeLoc = args[i].ToLower().IndexOf("retrytime:");
                    // TryParse leaves retryTime at 0 on bad input, which means one attempt with no
                    // sleep.
                    int.TryParse(args[i].Substring(timeLoc + 10), out retryTime);
                }

                commandLine = commandLine + args[i] + " ";
            }

            wfcVersion = "";
            major = "";
            minor = "";
            versionLookup = null;

            //For configureable environments we can skip the environment ID and just check the registry for the InterconnectInstanceURI
            interconnectURL = GetInterconnectURL();
            // The registry URL is checked before the environment ID, so a configured Interconnect
            // URL wins even when env: was passed.
            if (!string.IsNullOrWhiteSpace(interconnectURL))
            {
                string lastError = "";
                wfcVersion = InterconnectVersionLookupLoop(interconnectURL, retryTime, ref failed, ref absoluteFailure, ref lastError);

                // absoluteFailure is tested as well because a 404 or 503 ends the loop with failed
                // still true; any failure here stops before LaunchApplication.
                if (failed || absoluteFailure)
                {
                    EpicMessageBox messageBox = new EpicMessageBox();
                    messageBox.SetUI(Properties.Resources.CouldNotLaunchWorkflow + Environment.NewLine + Environment.NewLine
                       + string.Format(Properties.Resources.UnableConnect, interconnectURL)
                       + Environment.NewLine + Environment.NewLine + lastError,
                       Properties.Resources.OK, Properties.Resources.WorkflowConductorLauncher);
                    messageBox.ShowDialog();
                    return;
                }

                if (!string.IsNullOrEmpty(wfcVersion))
                {
                    // The Interconnect version has no dot, so its last character becomes minor:
                    // "104" gives major "10" and minor "4".
                    major = wfcVersion.Substring(0, wfcVersion.Length - 1);
                    minor = wfcVersion.Substring(wfcVersion.Length - 1, 1);
                }
            }
            else if (!string.IsNullOrEmpty(environmentID))//If the environment ID is not empty we are using the ECF environments
            {
                string lastError = "";
                //This code now uses the DorroRio.EnvironmentVersionLookup DLL, which returns the database version instead of the Interconnect version.  
                //However, in the case of Workflow Conductor the database version should still equal the Interconnect version for all release versions.
                wfcVersion = ECFVersionLookupLoop(environmentID, retryTime, ref versionLookup, ref failed, ref lastError);

                // When failed is true here, versionLookup holds the object from the last failed
                // attempt, so it is released before the message is shown.
                if (failed)
                {
                    if (versionLookup != null)
                    {
                        versionLookup.RemoveConnection();
                        versionLookup = null;
                    }
                    EpicMessageBox messageBox = new EpicMessageBox();
                    messageBox.SetUI(string.Format(Properties.Resources.FailedConnectEnvironment0, environmentID)
                        + Environment.NewLine + Environment.NewLine + lastError, Properties.Resources.OK, Properties.Resources.WorkflowConductorLauncher);
                    messageBox.ShowDialog();
                    return;
                }

                // The database version is dotted: "10.4" gives major "10" and minor "4". With no
                // dot, major and minor stay empty.
                string[] splitMajorMinor = wfcVersion.Split('.');
                if (splitMajorMinor.Length > 1)
                {
                    major = splitMajorMinor[0];
                    minor = splitMajorMinor[1];
                }
            }
            else//If the environment ID is empty we are using default EUP
            {
                //Kick back to EUP.
                Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86) + "\\Epic\\Interfaces\\EpicEEnvironmentConversion.exe",
                    "UseDefault DisplayEnvironmentDialog Application:Workflow%20Conductor\\WorkflowConductor.exe " + commandLine);
                return;
            }

            // Lookup failures have already returned, so a blank version here means the server
            // answered without a usable version.
            if (!string.IsNullOrWhiteSpace(wfcVersion))
            {
                LaunchApplication(versionLookup, wfcVersion, major, minor, commandLine);
            }
            else
            {
                if (versionLookup != null)
                {
                    versionLookup.RemoveConnection();
                    versionLookup = null;
                }
                EpicMessageBox messageBox = new EpicMessageBox();
                messageBox.SetUI(string.Format(Properties.Resources.FailedConnectEnvironment0, environmentID)
                    + Environment.NewLine + Environment.NewLine + string.Format(Properties.Resources.InvalidVersionReturned0, wfcVersion), Properties.Resources.OK, Properties.Resources.WorkflowConductorLauncher);
                messageBox.ShowDialog();
            }
        }

        /// <summary>
        /// versionLookup is non-null only on the environment-ID path, and it decides which registry
        /// lookup supplies the install folder. Each failure branch releases the connection before
        /// showing its message.
        /// </summary>
        static void LaunchApplication(VersionLookup versionLookup, string wfcVersion, string major, string minor, string fullCommandLine)
        {
            string workflowConductorPath = "";
            string workingDirectory = "";

            //This code now uses the DorroRio.EnvironmentVersionLookup DLL, which returns the database version instead of the Interconnect version.  
            //However, in the case of Workflow Conductor the database version should still equal the Interconnect version for all release versions.
            if (versionLookup is object)
            {
                workflowConductorPath = versionLookup.EpicRegistryInstallLocationForDatabaseVersion();
            }
            else
            {
                //For configureable environments we can skip the environment ID and just check the registry for the install location
                InstallLocationLookup installLocationLookup = new InstallLocationLookup();
                // On the Interconnect path there is no database connection, so the install folder
                // is looked up in the registry by the version string alone.
                workflowConductorPath = installLocationLookup.GetInstallLocationForVersionFromRegistry(wfcVersion);
            }
            
            //For a base interconnect install the Workflow Conductor does not create registry keys.  If a base interconnect contains the WFC version and we can't find a registry key
            //We should still be able to launch the application by standard install patterns.
            if (string.IsNullOrWhiteSpace(workflowConductorPath))
            {
                try
                {
                    workflowConductorPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86).ToString();
                    // Fallback to the standard layout under Program Files (x86): for major "10"
                    // and minor "4" the folder is v10.4\Shared Files and the executable name ends
                    // in 104.exe.
                    workingDirectory = workflowConductorPath + @"\Epic\v" + major + "." + minor + @"\Shared Files\";
                    workflowConductorPath = workflowConductorPath + @"\Epic\v" + major + "." + minor + @"\Shared Files\EpicRISMiddleware" + major + minor + ".exe";
                }
                catch
                {
                    if (versionLookup != null)
                    {
                        versionLookup.RemoveConnection();
                        versionLookup = null;
                    }
                    EpicMessageBox messageBox = new EpicMessageBox();
                    messageBox.SetUI(string.Format(Properties.Resources.CouldNotLaunchWorkflow2, wfcVersion)
                        + Environment.NewLine + Environment.NewLine + Properties.Resources.UnableDetermineInstall, Properties.Resources.OK, Properties.Resources.WorkflowConductorLauncher);
                    messageBox.ShowDialog();
                    return;
                }
            }
            else 
            {
                // A registry install folder is treated as the version root, so Shared Files and
                // the executable name are appended the same way as in the fallback.
                workingDirectory = workflowConductorPath+@"\Shared Files\";
                workflowConductorPath = workflowConductorPath + @"\Shared Files\EpicRISMiddleware" + major + minor + ".exe";
            }

            //Stop if the file isn't there
            if (File.Exists(workflowConductorPath))
            {
                // The start call sets no working directory, so the new process inherits this one;
                // it must be set before Process.Start.
                Directory.SetCurrentDirectory(workingDirectory);
                Process.Start(workflowConductorPath, fullCommandLine);
            }
            else
            {
                if (versionLookup != null)
                {
                    try
                    {
                        // Errors from logging are ignored so that the connection is still released
                        // and the message is still shown.
                        versionLookup.LogConnectionFailure("Workflow Conductor");
                    }
                    catch (Exception) { }
                    versionLookup.RemoveConnection();
                    versionLookup = null;
                }
                EpicMessageBox messageBox = new EpicMessageBox();
                messageBox.SetUI(string.Format(Properties.Resources.CouldNotLaunchWorkflow2, wfcVersion)
                    + Environment.NewLine + Environment.NewLine + string.Format(Properties.Resources.WorkflowConductorNot, workflowConductorPath), Properties.Resources.OK, Properties.Resources.WorkflowConductorLauncher);
                messageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Makes up to retryTime + 1 connection attempts. With retryTime 2, failures at counts 0
        /// and 1 sleep one second each, and the third failure ends the loop without sleeping. A
        /// fresh VersionLookup is created on every attempt, and the version is read only after a
        /// successful connection.
        /// </summary>
        static string ECFVersionLookupLoop(string environmentID, int retryTime, ref VersionLookup versionLookup, ref bool failed, ref string lastError)
        {
            string wfcVersion = "";
            int numberOfRetries = 0;

            do
            {
                versionLookup = new VersionLookup();
                try
                {
                    versionLookup.CreateConnection(environmentID);
                    failed = false;
                }
                catch (Exception ex)
                {
                    lastError = ex.Message;
                    if (retryTime > 0 && numberOfRetries < retryTime)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    numberOfRetries++;
                }

            } while (failed && numberOfRetries <= retryTime);

            if (!failed)
            {
                wfcVersion = versionLookup.Version();
            }

            return wfcVersion;
        }

        static string InterconnectVersionLookupLoop(string interconnectURL, int retryTime, ref bool failed, ref bool absoluteFailure, ref string lastError)
        {
            string wfcVersion = "";
            int numberOfRetries = 0;
            // The newest locally installed Workflow Conductor version is worked out once, before
            // the loop, and reused on every attempt.
            string newestVersionInstalled = VersionSelectionHelper.VerifyWithMostRecentVersionInstalledCheck(AppType.WORKFLOWCONDUCTOR, "");

            do
            {
                try
                {
                    wfcVersion = GetVersionFromInterconnect(interconnectURL, newestVersionInstalled);
                    failed = false;
                }
                catch (Exception ex)
                {
                    //No need to retry if the server comes back and says nothing at this URL
                    if (ex.Message.Contains("503") || ex.Message.Contains("404"))
                    {
                        // absoluteFailure is only ever set here and never cleared, so one 404 or
                        // 503 in the exception message ends the loop at once, without a sleep.
                        absoluteFailure = true;
                    }
                    lastError = ex.Message;
                    // Same counting as the environment loop: at most retryTime + 1 attempts, with
                    // a one-second pause after each failure except the last.
                    if (retryTime > 0 && numberOfRetries < retryTime && absoluteFailure == false)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    numberOfRetries++;
                }
            } while (failed && absoluteFailure == false && numberOfRetries <= retryTime);
            return wfcVersion;
        }

        static string GetVersionFromInterconnect(string interconnectURL, string newestVersionInstalled)
        {
            string wfcVersion = "";

            // The local COM request object is tried first, and a non-empty answer skips the HTTP
            // call entirely.
            wfcVersion = GetVersionFromNewICRequest(newestVersionInstalled);
            if(!string.IsNullOrEmpty(wfcVersion))
            {
                return wfcVersion;
            }

            //If the URI doesn't end in a / then add it
            if (interconnectURL[interconnectURL.Length - 1] != '/') interconnectURL += "/";
            //Call the EGW endpoint internal/Core/Utility/GETMAJORVERSION
            interconnectURL += "internal/Core/Utility/GETMAJORVERSION";
            
            // Exceptions from the request, such as HTTP errors or an unreachable host, are not
            // caught here, so they reach the retry loop and its 404/503 check.
            using (WebResponse response = WebRequest.Create(new UriBuilder(new Uri(interconnectURL)).ToString()).GetResponse())
            {
                using (Stream stream = response.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string rawResponse = reader.ReadToEnd();

                        try
                        {
                            //The result comes back as a JSON object MajorVersion
                            //Deserialize it
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            // JSON that is malformed or not an object leaves wfcVersion empty,
                            // because the catch below swallows the error. Main then shows the
                            // invalid-version message instead of retrying.
                            var result = serializer.DeserializeObject(rawResponse) as Dictionary<string, object>;
                            if (result.ContainsKey("majorVersion"))
                            {
                                // A majorVersion value that is not a JSON string turns into null
                                // through the as cast.
                                wfcVersion = result["majorVersion"] as string;
                            }
                        }
                        catch (Exception){ }
                    }
                }
            }

            return wfcVersion;
        }
        static string GetVersionFromNewICRequest(string newestVersionInstalled)
        {
            // With no installed version, no ProgID can be built, so the HTTP endpoint is used
            // instead.
            if(string.IsNullOrEmpty(newestVersionInstalled))
            {
                return "";
            }
            dynamic webObj = null;
     
            try
            {
                // The ProgID includes the installed version. If it is not registered,
                // GetTypeFromProgID returns null and CreateInstance throws, which the catch turns
                // into an empty result.
                webObj = Activator.CreateInstance(Type.GetTypeFromProgID("ERISPACSICRequest" + newestVersionInstalled + ".RISPACSRequest"));
                return webObj.GetMajorVersion(null);
            }
            catch
            {
                // Could not communicate with the IC.
            }
            
            return "";
        }

        static string GetInterconnectURL()
        {
            // The 32-bit view under WOW6432Node is read first, and the native path only when that
            // key is absent.
            string regKey = @"SOFTWARE\WOW6432Node\Epic Systems Corporation\WorkflowConductor";
            string interconnectURL = "";
            RegistryKey key = Registry.LocalMachine.OpenSubKey(regKey);

            if (key == null)
            {
                regKey = @"SOFTWARE\Epic Systems Corporation\WorkflowConductor";
                key = Registry.LocalMachine.OpenSubKey(regKey);
            }

            if (key != null)
            {
                // A missing value or a non-string value gives null, which Main's
                // IsNullOrWhiteSpace check treats the same as no URL.
                interconnectURL = key.GetValue("InterconnectInstanceURI") as string;
            }

            return interconnectURL;
        }
    }
}
