/*
 * Gathers facts about the local machine for reporting. Processor details, total memory, OS details
 * and the last boot time come from WMI queries. The installed-program list comes from two registry
 * uninstall keys, both merged into one dictionary keyed by display name, ignoring case, and then
 * by parsed version. Entries from two listed publishers are filtered out, and what remains is
 * flattened into an array. Registry failures are reported through OnDebug and return whatever was
 * gathered before the failure, while WMI failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Registry;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// Polls WMI to retrieve information about the local machine.
    /// </summary>
    internal class SystemInformationRetriever : AutomationObservableBase, ISystemInformationRetriever
    {
        /// <summary>
        /// WMI class names, each used as the FROM target of a WQL query below.
        /// </summary>
        private const string WmiProcessorClass = "Win32_Processor";
        private const string WmiMemoryClass = "Win32_PhysicalMemory";
        private const string WmiOsClass = "Win32_OperatingSystem";

        /// <summary>
        /// Gets all processor specifications at once. If there is more than one processor (i.e. socket) available, 
        /// only the first will be observed (we don't currently have a way to pull spec data on multiple)
        /// </summary>
        public SystemProcessorSpecifications GetProcessorSpecifications()
        {
            // These defaults are returned unchanged when the query yields no rows.
            int lProcessors = 0;
            int cCores = 0;
            int clockSpeed = 0;
            string cpuName = string.Empty;

            string query = "SELECT Name, NumberOfCores, NumberOfLogicalProcessors, MaxClockSpeed FROM " + WmiProcessorClass;
            using (var searcher = new ManagementObjectSearcher(query))
            using (var managementObjects = searcher.Get())
            {
                // Only the first row is read; the break stops after it, so on a multi-socket
                // machine later processors are ignored.
                foreach (ManagementObject queryObj in managementObjects)
                {
                    // Convert.ToInt32 turns a null property value into 0.
                    lProcessors = Convert.ToInt32(queryObj["NumberOfLogicalProcessors"]);
                    cCores = Convert.ToInt32(queryObj["NumberOfCores"]);
                    cpuName = (string)queryObj["Name"];
                    clockSpeed = Convert.ToInt32(queryObj["MaxClockSpeed"]);
                    break;
                }
            }

            return new SystemProcessorSpecifications
            {
                CpuLogicalProcessors = lProcessors,
                CpuCores = cCores,
                CpuClockSpeed = clockSpeed,
                CpuName = cpuName,
            };
        }

        /// <summary>
        /// Gets all installed applications
        /// </summary>
        public InstalledApplicationData[] GetAllInstalledApplications()
        {
            IRegistryModule registryAccessor = new RegistryModule();
            List<InstalledApplicationData> allInstalledApplications = GetThirdPartyInstalledApplications(registryAccessor);

            return allInstalledApplications.ToArray();
        }

        private List<InstalledApplicationData> GetThirdPartyInstalledApplications(IRegistryModule registryModule)
        {
            var installedData = new List<InstalledApplicationData>();
            try
            {
                // An exception from opening or reading the base key is logged, and an empty or
                // partial list is returned.
                using (var key = registryModule.OpenBaseKeyWithMachineBitness())
                {
                    installedData.AddRange(GetInstalledApplicationsUsingKey(key));
                }
            }
            catch (Exception ex)
            {
                OnDebug("Error in retrieving installed third-party applications: " + ex.Message);
            }

            return installedData;
        }

        private IEnumerable<InstalledApplicationData> GetInstalledApplicationsUsingKey(IRegistryKey key)
        {
            // Outer keys compare ignoring case, so entries whose names differ only in letter case
            // merge; inner keys are parsed versions.
            var installedDataLocalMachine = new Dictionary<string, Dictionary<System.Version, InstalledApplicationData>>(StringComparer.OrdinalIgnoreCase);
            var installedDataLocalMachineCopy = new Dictionary<string, Dictionary<System.Version, InstalledApplicationData>>();

            var installedDataRes = new List<InstalledApplicationData>();
         
            try
            {
                using (var uninstallKey = key.OpenSubKeyReadOnly("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall"))
                {
                    installedDataLocalMachine = GetInstalledApplicationsViaInnerKey(installedDataLocalMachine, uninstallKey);
                }
            }
            catch (Exception ex)
            {
                OnDebug("Error in retrieving installed third-party applications: " + ex.Message);
            }

            installedDataLocalMachineCopy = installedDataLocalMachine;
            try
            {
                // On 64-bit Windows this path lists 32-bit programs. Its entries merge into the
                // same dictionary, so a program listed in both views with the same name and
                // version yields a single entry.
                using (var uninstallKey64 = key.OpenSubKeyReadOnly("Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall"))
                {
                    installedDataLocalMachine = GetInstalledApplicationsViaInnerKey(installedDataLocalMachine, uninstallKey64);
                }
            }
            catch (Exception ex)
            {
                OnDebug("Error in retrieving installed third-party applications: " + ex.Message);
                installedDataLocalMachine = installedDataLocalMachineCopy;
            }

            // Flattens the two-level dictionary into one list, skipping null inner dictionaries
            // and null entries.
            foreach (var pair in installedDataLocalMachine)
            {
                if (pair.Value != null)
                {
                    foreach (var valuePair in pair.Value)
                    {
                        if (valuePair.Value != null)
                        {
                            installedDataRes.Add(valuePair.Value);
                        }
                    }
                }
            }

            return installedDataRes;
        }

        private Dictionary<string, Dictionary<System.Version, InstalledApplicationData>> GetInstalledApplicationsViaInnerKey(Dictionary<string, Dictionary<System.Version, InstalledApplicationData>> installedData, IReadOnlyRegistryKey keyInner)
        {
            try
            {

                // An exception anywhere in this loop ends the scan of this key. Entries already
                // added stay, because installedData is changed in place and then returned.
                foreach (var subKeyName in keyInner.GetSubKeyNames())
                {
                    using (var subKey = keyInner.OpenSubKeyReadOnly(subKeyName))
                    {
                        string publisher = (string)subKey.GetValue("Publisher");
                        string displayName = (string)subKey.GetValue("DisplayName");

                        // The publisher filter applies only when Publisher is non-blank; entries
                        // with a blank publisher go straight to the display name check.
                        if (!string.IsNullOrWhiteSpace(publisher))
                        {
                            // Those are conditionals for filtering out basic apps from ER installed apps data
                            if (publisher == "Epic Systems Corporation" ||
                                publisher == "Microsoft Corporation")
                            {
                                // Edge/WebView is an exception, it's needed in our telemetry
                                if (string.IsNullOrWhiteSpace(displayName) || !displayName.Contains("Edge"))
                                {
                                    // Entries from the two listed publishers are dropped, unless
                                    // their display name contains the listed substring
                                    // (case-sensitive Contains).
                                    continue;
                                }
                            }
                        }

                        // Entries without a display name are skipped entirely, whatever their
                        // publisher.
                        if (!string.IsNullOrWhiteSpace(displayName))
                        {
                            // A 95-character name keeps its first 80 characters and then loses
                            // trailing whitespace. Names that agree in those 80 characters
                            // therefore share one dictionary key.
                            displayName = displayName.Length > 80
                                ? displayName.Substring(0, 80)
                                : displayName;

                            displayName = displayName.TrimEnd();

                            DateTime? dateRes = null;

                            string displayVersionStr = (string)subKey.GetValue("DisplayVersion");
                            string installDate = (string)subKey.GetValue("InstallDate");

                            //  Sometimes version is lower than 4 (majorV.minorV.buildV.revisionV) and Version class fails
                            if (!System.Version.TryParse(displayVersionStr, out var displayVersion))
                            {
                                // Version.TryParse needs at least major.minor, so "7" or "abc"
                                // become null. "1.2" parses with Build and Revision set to -1.
                                displayVersion = null;
                            }

                            // InstallDate must be exactly yyyyMMdd, so "20210315" gives 15 March
                            // 2021; any other form is ignored.
                            if (!string.IsNullOrWhiteSpace(installDate) && DateTime.TryParseExact(installDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime tmpDate))
                            {
                                dateRes = tmpDate;
                            }

                            if (!dateRes.HasValue)
                            {
                                // A missing or unparseable date becomes 1 January 1970, so dateRes
                                // is never null after this point.
                                dateRes = new DateTime(1970, 1, 1);
                            }

                            // A null version gives four null components; absent Build or Revision
                            // values of -1 become 0 through HandleVersion.
                            var data = new InstalledApplicationData
                            {
                                ApplicationName = displayName,
                                ApplicationMajorVersion = HandleVersion(displayVersion?.Major),
                                ApplicationMinorVersion = HandleVersion(displayVersion?.Minor),
                                ApplicationBuildVersion = HandleVersion(displayVersion?.Build),
                                ApplicationRevisionVersion = HandleVersion(displayVersion?.Revision),
                                ApplicationInstallDate = dateRes
                            };

                            var versionKey = displayVersion ?? new System.Version(0, 0, 0, 0);

                            if (installedData.TryGetValue(displayName, out var versionDict))
                            {
                                if (versionDict.TryGetValue(versionKey, out var existingData))
                                {
                                    // A duplicate name and version keeps the first object, but its
                                    // date is updated by CoalesceApplicationDate.
                                    versionDict[versionKey] = CoalesceApplicationDate(existingData, dateRes);
                                }
                                else
                                {
                                    versionDict[versionKey] = data;
                                }

                                installedData[displayName] = versionDict;
                            }
                            else
                            {
                                installedData[displayName] = new System.Collections.Generic.Dictionary<System.Version, InstalledApplicationData>
                                {
                                    { versionKey, data }
                                };
                            }   
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnDebug("Error in retrieving installed third-party applications: " + ex.Message);
            }

            return installedData;
        }

        private InstalledApplicationData CoalesceApplicationDate(InstalledApplicationData data, DateTime? date)
        {
            // The later date wins. With an existing 2020-01-01 and an incoming 2021-03-15, the
            // result is 2021-03-15, while the 1970 default never replaces a real date.
            if (date != null)
            {
                if (data.ApplicationInstallDate == null)
                {
                    data.ApplicationInstallDate = date;
                }
                else if (date > data.ApplicationInstallDate)
                {
                    data.ApplicationInstallDate = date;
                }
            }

            return data;
        }

        private int? HandleVersion(int? version)
        {
            // Null passes through, because a comparison with null is false; -1 becomes 0 and other
            // values are unchanged.
            return version < 0 ? 0 : version;
        }

        /// <summary>
        /// Gets the total size of installed memory in bytes. 
        ///     (If there is more than one memory device installed, how do we tell which ones to count towards this number?...)
        /// </summary>
        public long GetMemoryCapacity()
        {
            long totalCapacity = 0;
            string query = "SELECT Capacity FROM " + WmiMemoryClass;

            using (var searcher = new ManagementObjectSearcher(query))
            using (var managementObjects = searcher.Get())
            {
                foreach (ManagementObject queryObj in managementObjects)
                {
                    // Sums every memory module's Capacity, so two modules of 8589934592 bytes give
                    // 17179869184. The result is 0 when no rows come back.
                    totalCapacity += Convert.ToInt64(queryObj["Capacity"]);
                }
            }

            return totalCapacity;
        }

        /// <summary>
        /// Gets operating system specifications: OS caption, OS version, and OS architecture. 
        /// This is all packaged together because the WMI query is the same for all of them.
        /// </summary>
        public SystemOsSpecifications GetOsSpecifications()
        {
            string osCaption = string.Empty;
            string osVersion = string.Empty;
            string osArchitecture = string.Empty;

            string query = "SELECT Caption, Version, OSArchitecture FROM " + WmiOsClass;
            using (var searcher = new ManagementObjectSearcher(query))
            using (var managementObjects = searcher.Get())
            {
                // Only the first row is read, and the fields stay empty strings when there are
                // none.
                foreach (ManagementObject queryObj in managementObjects)
                {
                    osCaption = (string)queryObj["Caption"];
                    osVersion = (string)queryObj["Version"];
                    osArchitecture = (string)queryObj["OSArchitecture"];
                    break;
                }
            }
            return new SystemOsSpecifications
            {
                OsCaption = osCaption,
                OsVersion = osVersion,
                OsArchitecture = osArchitecture,
            };
        }

        /// <summary>
        /// Gets the last boot-up time according to the OS the client machine is running.
        /// </summary>
        public DateTime? GetLastBootUpTime()
        {
            string query = "SELECT LastBootUpTime FROM " + WmiOsClass;
            using (var searcher = new ManagementObjectSearcher(query))
            using (var managementObjects = searcher.Get())
            {
                foreach (ManagementObject queryObj in managementObjects)
                {
                    string wmiDateTimeString = (string)queryObj["LastBootUpTime"];
                    // Returns the first row's converted value, and the method returns null when
                    // the query yields no rows.
                    return ConvertWmiDateTimeStringToDateTime(wmiDateTimeString);
                }
            }

            return null;
        }

        /// <summary>
        /// Gets DateTime from WMI string.
        /// </summary>
        /// <remarks>Verified correct output is expecting a UTC time and local time the test is run.</remarks> 
        internal static DateTime ConvertWmiDateTimeStringToDateTime(string dateTimeString)
        {
            // ManagementDateTimeConverter parses the DMTF datetime string and converts it to local
            // time. SpecifyKind then sets Kind to Local without shifting the value.
            DateTime messageTimeLocalTime = ManagementDateTimeConverter.ToDateTime(dateTimeString);

            // Explicit specify it to be Local DateTime since Doppel would always have that format
            return DateTime.SpecifyKind(messageTimeLocalTime, DateTimeKind.Local);
        }
    }
}
