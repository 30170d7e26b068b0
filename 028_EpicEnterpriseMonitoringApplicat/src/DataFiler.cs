using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using System.Configuration;
using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Globalization;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using Epic.EnterpriseMonitoring.NetTalk;
using Epic.EnterpriseMonitoring.Plugins;
using Epic.EnterpriseMonitoring.Plugins.DataFiler;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// The DataFiler (DF) API is the main entry point for applications submitting data into ECC. Each Log Type has a specific use case and
    /// has specific requirements for what data it inserts. See the LogTypes table for more details about Log Type definitions. 
    /// </summary>
    public static class DataFiler
    {
        /// <summary>
        /// The namespace of the DataFiler service hosted WCF
        /// </summary>
        public const string DataFilerServiceNameSpace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services";

        private const int LogTypeCacheMaxMinutes = 15;

        /// <summary>
        /// Relative path of the AsyncDataFiler executable
        /// </summary>
        private const string AsyncDataFilerExe = "..\\AsyncDataFiler\\AsyncDataFiler.exe";

        private static string _filingSource;

        #region EntityAccessClasses
        private static ResourceDAC _resDac;
        private static ResourceDAC MyResourceDAC
        {
            get
            {
                // Each DAC is fetched on first use and kept for the rest of the process.
                if (_resDac == null)
                {
                    _resDac = ResourceDAC.GetInstance();
                }
                return _resDac;
            }
        }

        private static ClientsDAC _clientsDac;
        private static ClientsDAC MyClientsDAC
        {
            get
            {
                if (_clientsDac == null)
                {
                    _clientsDac = ClientsDAC.GetInstance();
                }
                return _clientsDac;
            }
        }

        private static LogDataDAC _logDac;
        private static LogDataDAC MyLogDataDAC
        {
            get
            {
                if (_logDac == null)
                {
                    _logDac = LogDataDAC.GetInstance();
                }
                return _logDac;
            }
        }

        private static SecurityDAC _mySecurityDac;
        private static SecurityDAC MySecurityDAC
        {
            get
            {
                if (_mySecurityDac == null)
                {
                    _mySecurityDac = SecurityDAC.GetInstance();
                }
                return _mySecurityDac;
            }
        }

        private static MiscTableDAC _myMiscTableDac;
        private static MiscTableDAC MyMiscTableDAC
        {
            get
            {
                if (_myMiscTableDac == null)
                {
                    _myMiscTableDac = MiscTableDAC.GetInstance();
                }
                return _myMiscTableDac;
            }
        }

        private static LogTypeDAC _myLogTypeDac;
        private static LogTypeDAC MyLogTypeDAC
        {
            get
            {
                if (_myLogTypeDac == null)
                {
                    _myLogTypeDac = LogTypeDAC.GetInstance();
                }
                return _myLogTypeDac;
            }
        }
        #endregion
        #region monitoredPropsOfDataFiler
        public static DateTime InstCounterRestarted { get; set; }
        public static double MsgsProcCountDuringReset { get; set; } = 0d;
        /// <summary>
        /// Number of messages that have been processed during the lifetime of the current data filer instance
        /// Will eventually wrap back to zero
        /// </summary>
        public static double NumOfMsgsProcessed { get; private set; } = 0d;
        private static readonly object _lockProcessedMsgsCounter = new object();

        private static readonly object _lockFilingSource = new object();
        private static readonly object _lockFilingStats = new object();
        /// <summary>
        /// Keys are built as shown in FileLogDataInternal. Each value is a three-element list: log
        /// count, attribute value count and milliseconds.
        /// </summary>
        private static readonly Dictionary<string, List<int>> _filingStats = new Dictionary<string, List<int>>();
        private static readonly object _lockWorkingTime = new object();
        /// <summary>
        /// One accumulated working time per concurrent call slot, indexed like _msgContexts.
        /// </summary>
        private static readonly List<TimeSpan> _timeWorking = new List<TimeSpan>();
        /// <summary>
        /// Helper method to calculate how fast the number of messages processed is increasing. Will avoid including non-working durations, 
        /// such as sleeps, in the calculation, so that it is more accurate in its representation of an actual processes messages per minute.
        /// For a non working timespan to not be included in the calculation, one needs to reset the timespans before entering the non working
        /// phase and then call for an update of the msgs processed per minute again after leaving the non working phase.
        /// </summary>
        /// <param name="numOfMsgsProcessed">Current amount of messages given to the signalrs throughout the life of the data filer service</param>
        /// <param name="procMsgCountThen">Number of messages processed during the non working phase for the data filer insts</param>
        /// <returns>Amount of messages processed per minute since last time this method was called</returns>
        public static double GetMsgsProcessedPerMinWhenWorking(double numOfMsgsProcessed, double procMsgCountThen)
        {
            double result = double.NaN;
            double minsTaken = double.NaN;
            lock (_lockWorkingTime)
            {
                // With no slot times yet, minsTaken stays NaN, and that NaN is returned as the
                // signal that no rate is available.
                if (_timeWorking.Count > 0)
                {
                    foreach (TimeSpan sp in _timeWorking)
                    {
                        if (double.IsNaN(minsTaken))
                        {
                            minsTaken = sp.TotalMinutes;
                        }
                        else
                        {
                            minsTaken += sp.TotalMinutes;
                        }
                    }
                    // Working minutes are averaged over the slots, not summed. Slots with 2 and 4
                    // minutes give 3, and 300 messages since the last reset then give 100 per
                    // minute.
                    minsTaken = minsTaken / _timeWorking.Count;
                }
            }
            if (double.IsNaN(minsTaken))
            {
                //something went wrong, return NaN to prevent further calculations
                return result;
            }
            result = (numOfMsgsProcessed - procMsgCountThen) / minsTaken;
            return result;
        }
        /// <summary>
        /// lock for msgContext, holds if this received message contains an instrumentation context
        /// </summary>
        private static readonly object _lockmsgContexts = new object();
        /// <summary>
        /// msg context is a boolean which signals if any instrumentation context has been detected
        /// len is equal to the max amount of concurrent calls that can be handled by the data filer service
        /// </summary>
        private static bool[] _msgContexts = null;
        /// <summary>
        /// List of resource status attributes; these always show in combined views and should never be suppressed. 
        /// </summary>
        private static int[] _resStatusAttrIDs = null;

        /// <summary>
        /// The last filed log ID per log type ID, resource ID and context name, carried into the
        /// next record with the same keys.
        /// </summary>
        private static readonly ConcurrentDictionary<int, ConcurrentDictionary<int, ConcurrentDictionary<string, long>>> _lastLogIDs = new ConcurrentDictionary<int, ConcurrentDictionary<int, ConcurrentDictionary<string, long>>>();
        #endregion

        /// <summary>
        /// Checks whether the database can be reached.
        /// </summary>
        /// <returns>0 if the database answered, otherwise 1</returns>
        public static int Ping()
        {
            return !DataAccessBase.Ping() ? 1 : 0;
        }

        /// <summary>
        /// If enabled by the Resource table, this method, when called with no parameters, verifies that
        /// all Resources of types Cache Host, Cache Instance, Windows Host, Interconnect, Epic Print
        /// Service, Epic Relay Service, Hyperspace Web or Welcome Kiosk have had the more recent of a
        /// non-diagnostic Log update before the corresponding MaximumOutageWarningThreshold. 
        /// UpdateMaxTimeStamps is always called before the field is examined. 
        /// It is intended that this method be called, perhaps every minute, by the EPM.
        /// </summary>
        /// <returns></returns>
        public static int CheckResourcesStatus(int freqency)
        {
            try
            {
                // Max timestamps are refreshed and the log type set is made current before
                // lateness is queried, so the rows judged late reflect the latest filings.
                MyResourceDAC.UpdateAllMaxTimeStamps();
                MyLogTypeDAC.EnsureCurrentDataset();
                DataSet nonLogResults = MyLogDataDAC.GetLateResources(freqency);

                if (nonLogResults.Tables.Count > 0)
                {
                    // Keying on ResID lets Rows.Contains below look up an HA partner by its ID.
                    nonLogResults.Tables[0].PrimaryKey = new DataColumn[1] { nonLogResults.Tables[0].Columns["ResID"] };
                    foreach (DataRow resourceRow in nonLogResults.Tables[0].Rows)
                    {
                        var attrValue = new AttributeValue();
                        var entry = new Entry();
                        int resType;
                        int.TryParse(resourceRow["ResTypeID"].ToString(), out resType);
                        // Only the resource types listed get a status entry. Any other ResTypeID
                        // is skipped, including one that fails to parse and stays 0.
                        switch (resType)
                        {
                            case 1:
                                attrValue.Name = "NoRecentDataFromCacheHost";
                                entry.EntryType = "CacheHostStatus";
                                break;
                            case 2:
                                attrValue.Name = "NoRecentDataFromCacheInstance";
                                entry.EntryType = "CacheInstanceStatus";
                                break;
                            case 3:
                                attrValue.Name = "NoRecentDataFromEpicEnvironment";
                                entry.EntryType = "EpicEnvironmentStatus";
                                break;
                            case 5:
                                attrValue.Name = "NoRecentDataFromWindowsHost";
                                entry.EntryType = "WindowsHostStatus";
                                break;
                            case 7:
                                attrValue.Name = "NoRecentDataFromInterconnect";
                                entry.EntryType = "InterconnectStatus";
                                break;
                            case 8:
                                attrValue.Name = "NoRecentDataFromEpicPrintService";
                                entry.EntryType = "EpicPrintServiceStatus";
                                break;
                            case 11:
                                attrValue.Name = "NoRecentDataFromEpicRelayService";
                                entry.EntryType = "EpicRelayServiceStatus";
                                break;
                            case 13:
                                attrValue.Name = "NoRecentDataFromHyperspaceWeb";
                                entry.EntryType = "HyperspaceWebStatus";
                                break;
                            case 14:
                                attrValue.Name = "NoRecentDataFromWelcomeKiosk";
                                entry.EntryType = "WelcomeKioskStatus";
                                break;
                            default:
                                continue;
                        }
                        attrValue.Value = "1";
                        var context = new Context();
                        context.Attributes.Add(attrValue);
                        // The timestamp is UTC with a trailing Z and invariant culture, so it
                        // parses the same on any server locale.
                        entry.TimeStamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
                        entry.ApplicationID = 76;
                        entry.Contexts.Add(context);
                        var resUpdate = new EntryList();
                        resUpdate.Entries.Add(entry);

                        // For cache instances and environments with an HA partner, a failover at or after the latest
                        // non-diagnostic data means the resource is not expected to report, so it is not marked down.
                        // Only bother with this check when NoRecentData is already set.
                        bool setResDownValue = true;
                        if (resType == 2 || resType == 3) // cache instance or epic environment
                        {
                            // The resource row is sourced from the ResourceCache, which only includes ResID as a column. If we
                            // need to do stuff with the ResID, we have to track it independent from the row.
                            int resID = 0;
                            int.TryParse(resourceRow["ResID"].ToString(), out resID);

                            // Get the HA partner for the resource (or stand-in resource)
                            if (resID > 0)
                            {
                                int haPartnerID = 0;
                                if (resType == 2) // cache instance
                                {
                                    haPartnerID = MyResourceDAC.GetHAPartner(resID);
                                }
                                else if (resType == 3) // epic environment
                                {
                                    string fullyQualifiedDomainName = resourceRow["FullyQualifiedDomainName"].ToString();
                                    string hostName = resourceRow["HostName"].ToString();
                                    string instance = resourceRow["CacheInstance"].ToString();

                                    // For an environment, the HA partner and failover time come
                                    // from the resource with the same FQDN, host and instance and
                                    // an empty environment. resID is switched to that resource.
                                    ResourceDS.ResourceRow resource = MyResourceDAC.SelectResource(fullyQualifiedDomainName, hostName, instance, string.Empty);
                                    if (resource != null)
                                    {
                                        resID = resource.ID;
                                        haPartnerID = MyResourceDAC.GetHAPartner(resource.ID);
                                    }
                                }
                                if (haPartnerID > 0 && !nonLogResults.Tables[0].Rows.Contains(haPartnerID)) // Don't check here if it already has NoRecentData that needs clearing
                                {
                                    var logdata = LogDataDAC.GetInstance();
                                    DateTime failoverTimestamp = logdata.GetFailoverTimestamp(resID);
                                    DateTime lvTimestamp = logdata.GetNonDiagnosticLatestValuesMaxTimestamp(new int[] { resID }, null);
                                    // A failover recorded at or after the newest non-diagnostic
                                    // value means the silence is expected, so the entry is filed
                                    // without alert evaluation.
                                    if (failoverTimestamp >= lvTimestamp)
                                    {
                                        setResDownValue = false;
                                    }
                                }
                            }
                        }
                        // setResDownValue is passed in the checkAlerts position. A resource whose
                        // HA partner covers it therefore files its status entry with no alert
                        // evaluation.
                        FileLogDataInternal(resourceRow["FullyQualifiedDomainName"].ToString(), resourceRow["HostName"].ToString(), resourceRow["CacheInstance"].ToString(), resourceRow["Environment"].ToString(), resUpdate, setResDownValue, new Dictionary<string, object>(), 0);
                    }
                    // The second result table lists resources to flag with a CacheFailover entry.
                    // Those entries are always filed with alert checking on and an empty
                    // environment.
                    foreach (DataRow resourceRow in nonLogResults.Tables[1].Rows)
                    {
                        var attrValue = new AttributeValue();
                        attrValue.Name = "CacheFailover";
                        attrValue.Value = "1";
                        var context = new Context();
                        context.Attributes.Add(attrValue);
                        var entry = new Entry();
                        entry.TimeStamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
                        entry.EntryType = "CacheFailover";
                        entry.ApplicationID = 76;
                        entry.Contexts.Add(context);
                        var resUpdate = new EntryList();
                        resUpdate.Entries.Add(entry);
                        FileLogDataInternal(resourceRow["FullyQualifiedDomainName"].ToString(), resourceRow["HostName"].ToString(), resourceRow["CacheInstance"].ToString(), string.Empty, resUpdate, true, new Dictionary<string, object>(), 0);
                    }
                }
                // 0 means the check ran. 2 is returned after any exception, which is logged rather
                // than thrown.
                return 0;
            }
            catch (Exception ex)
            {
                CommonALC.LogError(ex, sendEmail: CommonALC.ShouldSendEmail(ex));
                return 2;
            }
        }

        /// <summary>
        /// Internel resource registration method for Epic - this method skips client security check
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="resDetails"></param>
        /// <returns>Returns the registered resource id, or -1 if there was an exception</returns>
        public static int InternalRegisterResource(string hostName, string instance, string environment, ResourceProperties resDetails)
        {
            // clientId 0 skips the client-resource link in RegisterResource.
            return RegisterResource(hostName, instance, environment, resDetails, clientId: 0);
        }

        /// <summary>
        /// Registers a resource and returns the resource row of the registered resource. It is intended for use by PullConfig and other 
        /// internal ECC code, as it presumes much good data over bad.
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="resDetails"></param>
        /// <returns>Returns the resource id of the newly registered resource, or -1 if there was an error.</returns>
        public static int RegisterResource(string hostName, string instance, string environment, ResourceProperties resDetails, int clientId)
        {
            int resID;
            try
            {
                // Names are trimmed and nulls become empty before validation, so whitespace-only
                // names fail the empty checks in ThrowIfInvalidArguments.
                hostName = hostName?.Trim() ?? String.Empty;
                instance = instance?.Trim() ?? String.Empty;
                environment = environment?.Trim() ?? String.Empty;
                var resType = resDetails.TypeID;
                resDetails.FullyQualifiedDomainName = resDetails.FullyQualifiedDomainName?.Trim() ?? String.Empty;

                ThrowIfInvalidArguments(resType, hostName, instance, environment);

                // The static monitoring interval was not sufficiently flexible to support various levels of service
                // customers will want. However, we can still provide a reasonable default to avoid any unpleasant
                // surprises of what the data mining could bring if the administrator doesn't explicitly set a number.
                //
                // 70 minutes was decided as being sufficient to account for some skew while still identifying any issues
                // in a reasonable timeframe.
                if (resType == ResourceTypes.WCFService)
                {
                    // This overwrites any interval the caller set for a WCF service.
                    resDetails.MonitoringInterval = 70;
                }

                resID = MyResourceDAC.RegisterResource(hostName, instance, environment, resDetails);

                // Only a positive pull port creates or updates the host record. 0 or a negative
                // port leaves any existing host row as it is.
                if (resDetails.PullListenerPort > 0)
                {
                    // Provides consistency for code that generates transient requests such as requests spawned by an alert or via the UI.
                    MyResourceDAC.UpsertHost(hostName, resID, resDetails.PullListenerPort);
                }

                string fullyQualifiedDomainName = resDetails.FullyQualifiedDomainName;

                // Each type is tagged on the resource itself. Most types also tag the host-level
                // resource found by FQDN and host name with an empty instance and environment.
                // vSphere is tagged only on the resource, and the Caché types get a single tag
                // naming the database flavor.
                switch (resType)
                {
                    case ResourceTypes.Interconnect:
                        TagResource(resID, true, "Interconnect");
                        TagResource(fullyQualifiedDomainName, hostName, string.Empty, string.Empty, true,
                            "Interconnect", "Web Server");
                        break;
                    case ResourceTypes.EpicPrintService:
                        TagResource(resID, true, "Epic Print Service", "Printing");
                        TagResource(fullyQualifiedDomainName, hostName, string.Empty, string.Empty, true,
                            "Epic Print Service", "Printing");
                        break;
                    case ResourceTypes.EpicRelayService:
                        TagResource(resID, true, "Epic Relay Service", "Business Continuity Access");
                        TagResource(fullyQualifiedDomainName, hostName, string.Empty, string.Empty, true,
                            "Epic Relay Service", "Business Continuity Access");
                        break;
                    case ResourceTypes.HyperspaceWeb:
                        TagResource(resID, true, "Hyperspace Web");
                        TagResource(fullyQualifiedDomainName, hostName, string.Empty, string.Empty, true,
                            "Hyperspace Web", "Web Server");
                        break;
                    case ResourceTypes.WelcomeKiosk:
                        TagResource(resID, true, "Welcome Kiosk");
                        TagResource(fullyQualifiedDomainName, hostName, string.Empty, string.Empty, true, "Welcome Kiosk");
                        break;
                    case ResourceTypes.VSphere:
                        TagResource(resID, true, "vSphere");
                        break;
                    case ResourceTypes.SqlServer:
                        TagResource(resID, true, "SQL Server");
                        TagResource(fullyQualifiedDomainName, hostName, string.Empty, string.Empty, true, "SQL Server");
                        break;
                    case ResourceTypes.CacheHost:
                    case ResourceTypes.CacheInstance:
                    case ResourceTypes.EpicEnvironment:
                        var dbType = CommonUtilities.IsGTM ? "GT.M" : "Caché";
                        TagResource(resID, true, dbType);
                        break;
                }

                //This condition allows internal code to continue to work as expected and automatically avoid
                //any client specific security logic like insert client/resource info when the client reg. is explicitly turned off
                if (clientId != -1 && clientId > 0)
                {
                    // 0, negative values and -1 all skip the client link; the internal overload
                    // relies on this by passing clientId 0.
                    MyClientsDAC.UpsertClientResourceSecurity(clientId, resID);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a validation exception, is logged without reaching the
                // caller and reported as -1. Tagging failures are swallowed inside TagResource and
                // never reach this handler.
                ex.SetResource(resDetails.FullyQualifiedDomainName, hostName, instance, environment);
                ex.SetPayload(resDetails);
                CommonALC.LogError(ex, sendEmail: CommonALC.ShouldSendEmail(ex));
                resID = -1;
            }
            return resID;
        }

        /// <summary>
        /// Throw appropriate exceptions if resource registration inputs are wrong
        /// </summary>
        /// <param name="resType"></param>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        private static void ThrowIfInvalidArguments(ResourceTypes resType, string hostName, string instance, string environment)
        {
            // Hosts need a host name and no instance or environment. Instances need a host and an
            // instance but no environment. Every other type is treated as an environment and needs
            // all three.
            if (resType.IsHost())
            {
                if (string.IsNullOrEmpty(hostName))
                {
                    throw new InvalidResourceRegistrationException("Host name cannot be null or empty for hosts");
                }

                if (!string.IsNullOrEmpty(instance))
                {
                    throw new InvalidResourceRegistrationException("Instance name must be null or empty for hosts");
                }

                if (!string.IsNullOrEmpty(environment))
                {
                    throw new InvalidResourceRegistrationException("Environment name must be null or empty for hosts");
                }
            }
            else if (resType.IsInstance())
            {
                if (string.IsNullOrEmpty(hostName))
                {
                    throw new InvalidResourceRegistrationException("Host name cannot be null or empty for instances");
                }
                if (string.IsNullOrEmpty(instance))
                {
                    throw new InvalidResourceRegistrationException("Instance name cannot be null or empty for instances");
                }
                if (!string.IsNullOrEmpty(environment))
                {
                    throw new InvalidResourceRegistrationException("Environment name must be null or empty for instances");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(hostName))
                {
                    throw new InvalidResourceRegistrationException("Host name cannot be null or empty for environments");
                }
                if (string.IsNullOrEmpty(instance))
                {
                    throw new InvalidResourceRegistrationException("Instance name cannot be null or empty for environments");
                }
                if (string.IsNullOrEmpty(environment))
                {
                    throw new InvalidResourceRegistrationException("Environment name cannot be null or empty for environments");
                }
            }
        }
        /// <summary>
        /// Disable alerting on resources no longer registered in DF-only
        /// </summary>
        /// <param name="resourceTable"></param>
        private static void DisableAlertingOnVestigialResources(ResourceDS.ResourceDataTable resourceTable)
        {
            // The loop starts at 1, so the first row is left as it is. Every later row has
            // alerting disabled with a null duration.
            for (int i = 1; i < resourceTable.Count; i++)
            {
                ResourceDS.ResourceRow resource = resourceTable[i];
                MyResourceDAC.UpdateAlertingDisabled(resource.ID, true, null);
            }
        }

        /// <summary>
        /// Update a resource marked for deletion. 
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="marked"></param>
        /// <returns></returns>
        public static int UpdateResourceDelete(string fullyQualifiedDomainName, string hostName, string instance, string environment, bool marked)
        {
            fullyQualifiedDomainName = fullyQualifiedDomainName?.Trim() ?? String.Empty;
            hostName = hostName == null ? String.Empty : hostName.Trim();
            instance = instance == null ? String.Empty : instance.Trim();
            environment = environment == null ? String.Empty : environment.Trim();

            // -1 is returned both when no resource matches and when the lookup or the update
            // throws.
            int resID = -1;
            try
            {
                ResourceDS.ResourceRow resource = MyResourceDAC.SelectResource(fullyQualifiedDomainName, hostName, instance, environment);
                if (resource != null)
                {
                    MyResourceDAC.UpdateMarkForDelete(resource.ID, marked);
                    resID = resource.ID;
                }
            }
            catch (Exception ex)
            {
                ex.SetResource(fullyQualifiedDomainName, hostName, instance, environment);
                CommonALC.LogError(ex, sendEmail: CommonALC.ShouldSendEmail(ex));
            }
            return resID;
        }

        /// <summary>
        /// Sets the fields on a resource which control whether it will have alerts processed for it and an optional time
        /// at which point it will automatically reset back to the default alerting behavior.
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="alertingDisabled"></param>
        /// <param name="durationInMinutes"></param>
        /// <returns></returns>
        public static int UpdateAlertingDisabledOnResource(string fullyQualifiedDomainName, string hostName, string instance, string environment, bool alertingDisabled, int durationInMinutes, bool updateChildResources)
        {
            fullyQualifiedDomainName = fullyQualifiedDomainName?.Trim() ?? String.Empty;
            hostName = hostName?.Trim() ?? String.Empty;
            instance = instance?.Trim() ?? String.Empty;
            environment = environment?.Trim() ?? String.Empty;

            //The user submitted no positive duration
            if (alertingDisabled && durationInMinutes <= 0)
            {
                // Disabling with a zero or negative duration falls back to 60 minutes. When
                // enabling, the duration is passed through unchanged.
                durationInMinutes = 60;
            }

            // With child resources the lookup goes through the resource cache by family; otherwise
            // a single resource is selected from the database.
            if (updateChildResources)
            {
                //Need update the resource through data cache
                return UpdateAlertingDisabledOnResourceFamily(fullyQualifiedDomainName, hostName, instance, environment, alertingDisabled, durationInMinutes);
            }
            else
            {
                return UpdateAlertingDisabledOnResource(fullyQualifiedDomainName, hostName, instance, environment, alertingDisabled, durationInMinutes);
            }
        }

        /// <summary>
        /// Update the alerting disabled field for a specified resource from the database
        /// </summary>
        /// <param name="fullyQualifiedDomainName"></param>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="alertingDisabled"></param>
        /// <param name="durationInMinutes"></param>
        /// <returns></returns>
        private static int UpdateAlertingDisabledOnResource(string fullyQualifiedDomainName, string hostName, string instance, string environment, bool alertingDisabled, int durationInMinutes)
        {
            ResourceDS.ResourceRow resource = MyResourceDAC.SelectResource(fullyQualifiedDomainName, hostName, instance, environment);
            if (resource == null)
            {
                //Do not have this resource in MyResourceDAC to update its alerting status
                return -1;
            }
            // A disable with no expiration cannot be changed through this method, not even to turn
            // alerting back on.
            if (resource.AlertingDisabled && resource.IsAlertingDisabledExpirationNull())
            {
                //Alerting is disabled without an expiration for this resource
                return -1;
            }

            //Clear the resource down status when turning alerting back on
            if (resource.AlertingDisabled && !alertingDisabled)
            {
                // Down alerts are cleared before the flag is written, using the row's state from
                // before the update.
                AlertEngine.GetInstanceFromDatabase().ClearResourceDownAlerts(resource.ID, resource.ResourceTypeID);
            }
            MyResourceDAC.UpdateAlertingDisabled(resource.ID, alertingDisabled, durationInMinutes);

            return resource.ID;
        }

        /// <summary>
        /// Update the alerting disabled field for a resource and its associated child resources from the data cache
        /// </summary>
        /// <param name="fullyQualifiedDomainName"></param>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="alertingDisabled"></param>
        /// <param name="durationInMinutes"></param>
        /// <returns></returns>
        private static int UpdateAlertingDisabledOnResourceFamily(string fullyQualifiedDomainName, string hostName, string instance, string environment, bool alertingDisabled, int durationInMinutes)
        {
            ResourceDS.ResourceDataTable resourceTable;
            if (!ResourceCacheAccessor.TryByFamily(new ResourceLookupModel { Hostname = hostName, Instance = instance, Environment = environment, FullyQualifiedDomainName = fullyQualifiedDomainName }, out resourceTable))
            {
                //Do not have this resource in cache based ResourceCacheAccessor to update its alerting status
                return -1;
            }

            int resID = -1;
            AlertEngine alertEngine = AlertEngine.GetInstanceFromDatabase();
            foreach (ResourceDS.ResourceRow resource in resourceTable)
            {
                // Every member of the family is updated, including one disabled with no
                // expiration, which the single-resource path refuses.
                MyResourceDAC.UpdateAlertingDisabled(resource.ID, alertingDisabled, durationInMinutes);

                //Clear the resource down status when turning alerting back on
                if (resource.AlertingDisabled && !alertingDisabled)
                {
                    alertEngine.ClearResourceDownAlerts(resource.ID, resource.ResourceTypeID);
                }
                // The returned ID belongs to the family member whose instance and environment
                // match the request, compared case-insensitively. It is -1 if none matches.
                if (instance.Equals(resource.Instance, StringComparison.OrdinalIgnoreCase) &&
                    environment.Equals(resource.Environment, StringComparison.OrdinalIgnoreCase))
                {
                    resID = resource.ID;
                }
            }
            return resID;
        }

        /// <summary>
        /// Associates tags with the specified resource. Based on its parameters, this method can either perform a database
        /// lookup or cache lookup on the passed resource identifiers.
        /// </summary>
        /// <param name="hostName">The effective host name of the resource being tagged</param>
        /// <param name="instance">The effective instance name of the resource being tagged</param>
        /// <param name="environment">The environment of the resource being tagged</param>
        /// <param name="overrideEnable">Whether the resource tags should be enabled</param>
        /// <param name="tags">The names of the tags to be associated with the resource</param>
        /// <returns>The internal resource identifier associated with the passed parameters or -1 if the resource could not be located.</returns>
        public static int TagResource(string hostName, string instance, string environment, bool overrideEnable, params Tag[] tags)
        {
            // This overload always looks up by an empty FQDN.
            return TagResource(string.Empty, hostName, instance, environment, overrideEnable, tags);
        }

        /// <summary>
        /// Associates tags with the specified resource. Based on its parameters, this method can either perform a database
        /// lookup or cache lookup on the passed resource identifiers.
        /// </summary>
        /// <param name="hostName">The effective host name of the resource being tagged</param>
        /// <param name="instance">The effective instance name of the resource being tagged</param>
        /// <param name="environment">The environment of the resource being tagged</param>
        /// <param name="overrideEnable">Whether the resource tags should be enabled</param>
        /// <param name="tags">The names of the tags to be associated with the resource</param>
        /// <returns>The internal resource identifier associated with the passed parameters or -1 if the resource could not be located.</returns>
        public static int TagResource(string hostName, string instance, string environment, bool overrideEnable, params string[] tags)
        {
            // The host name is passed as the FQDN as well.
            return TagResource(hostName, hostName, instance, environment, overrideEnable, tags);
        }

        /// <summary>
        /// Associates tags with the specified resource. Based on its parameters, this method can either perform a database
        /// lookup or cache lookup on the passed resource identifiers.
        /// </summary>
        /// <param name="fullyQualifiedDomainName">The fqdn being tagged</param>
        /// <param name="hostName">The effective host name of the resource being tagged</param>
        /// <param name="instance">The effective instance name of the resource being tagged</param>
        /// <param name="environment">The environment of the resource being tagged</param>
        /// <param name="overrideEnable">Whether the resource tags should be enabled</param>
        /// <param name="tags">The names of the tags to be associated with the resource</param>
        /// <returns>The internal resource identifier associated with the passed parameters or -1 if the resource could not be located.</returns>
        public static int TagResource(string fullyQualifiedDomainName, string hostName, string instance, string environment, bool overrideEnable, params string[] tags)
        {
            return TagResource(fullyQualifiedDomainName, hostName, instance, environment, overrideEnable, CreateEnabledTags(tags));
        }

        /// <summary>
        /// Associates tags with the specified resource. Based on its parameters, this method can either perform a database
        /// lookup or cache lookup on the passed resource identifiers.
        /// </summary>
        /// <param name="fullyQualifiedDomainName">The fqdn being tagged</param>
        /// <param name="hostName">The effective host name of the resource being tagged</param>
        /// <param name="instance">The effective instance name of the resource being tagged</param>
        /// <param name="environment">The environment of the resource being tagged</param>
        /// <param name="overrideEnable">Whether the resource tags should be enabled</param>
        /// <param name="tags">The names of the tags to be associated with the resource</param>
        /// <returns>The internal resource identifier associated with the passed parameters or -1 if the resource could not be located
        /// or none of the tags is known.</returns>
        public static int TagResource(string fullyQualifiedDomainName, string hostName, string instance, string environment, bool overrideEnable, IReadOnlyCollection<Tag> tags)
        {
            fullyQualifiedDomainName = fullyQualifiedDomainName?.Trim() ?? String.Empty;
            hostName = hostName?.Trim() ?? String.Empty;
            instance = instance?.Trim() ?? String.Empty;
            environment = environment?.Trim() ?? String.Empty;
            int resourceID = -1;
            try
            {
                // By keeping resourceID in this scope we can still receive the resource's ID even if there are
                // tagging errors after a tag has been applied.
                ResourceDS.ResourceRow resource = MyResourceDAC.SelectResource(fullyQualifiedDomainName, hostName, instance, environment);
                // A missing row and a non-positive ID both give -1 before any tag is touched.
                int foundResourceID = resource?.ID ?? 0;

                if (foundResourceID <= 0)
                {
                    return -1;
                }

                foreach (Tag tag in tags)
                {
                    // Unknown tag names are skipped silently. If none is known, -1 is returned
                    // even though the resource exists.
                    var tagID = MyMiscTableDAC.SelectTag(tag.Name);
                    if (tagID > 0)
                    {
                        // Passing disabled exclusively gets that path - it will not also enable - since either could be requested
                        // they are treated as exclusive operations.
                        if (tag.Disabled)
                        {
                            MyResourceDAC.DisableResourceTag(foundResourceID, tagID);
                        }
                        else
                        {
                            // The link is inserted only when none exists, so repeat calls do not
                            // duplicate it. Without overrideEnable, an existing disabled link
                            // stays disabled.
                            if (MyResourceDAC.SelectResourceTag(foundResourceID, tagID) < 1)
                            {
                                MyResourceDAC.SelsertResourceTag(foundResourceID, tagID);
                            }
                            if (overrideEnable)
                            {
                                MyResourceDAC.EnableResourceTag(foundResourceID, tagID);
                            }
                        }
                        resourceID = foundResourceID; // Set a successful return id once a tag has been applied
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged but not passed on. The return value is the resource ID if
                // at least one tag was applied before the failure, otherwise -1.
                ex.SetResource(fullyQualifiedDomainName, hostName, instance, environment);
                CommonALC.LogError(ex, sendEmail: CommonALC.ShouldSendEmail(ex));
            }
            return resourceID;
        }

        /// <summary>
        /// Simple overload of TagResource to allow tagging of locally cached TypedDataTable resources
        /// without requiring the database to be contacted.
        /// </summary>
        /// <param name="resID">The resource id of the resource to be tagged</param>
        /// <param name="overrideEnable">Whether the resource tags should be enabled</param>
        /// <param name="tags">The names of the tags to be associated with the resource</param>
        public static void TagResource(int resID, bool overrideEnable, params string[] tags)
        {
            try
            {
                foreach (string tag in tags)
                {
                    var tagID = MyMiscTableDAC.SelectTag(tag);
                    // A non-positive resID makes the whole call a no-op. There is no return value,
                    // so a failure shows only in the error log.
                    if (tagID > 0 && resID > 0)
                    {
                        if (MyResourceDAC.SelectResourceTag(resID, tagID) < 1)
                        {
                            MyResourceDAC.SelsertResourceTag(resID, tagID);
                        }
                        if (overrideEnable)
                        {
                            MyResourceDAC.EnableResourceTag(resID, tagID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonALC.LogError(ex, sendEmail: CommonALC.ShouldSendEmail(ex));
            }
        }

        /// <summary>
        /// Simple compositional helper method to build enabled versions of tags from tag names.
        /// </summary>
        /// <param name="tagNames">The tag names to generate</param>
        /// <returns>An all new collection with accompanying enabled tags</returns>
        private static IReadOnlyCollection<Tag> CreateEnabledTags(IReadOnlyCollection<string> tagNames)
        {
            var tags = new List<Tag>(tagNames.Count);
            foreach (var name in tagNames)
            {
                // false marks each tag as not disabled, so the Tag overload takes the enable path.
                tags.Add(new Tag(name, false));
            }

            return tags;
        }

        /// <summary>
        /// Update the ESMP registration for the cache hosts on a machine. Assumes the resource rows already exist.
        /// </summary>
        /// <param name="fullyQualifiedDomainName"></param>
        /// <param name="hostName"></param>
        /// <param name="EsmpPort"></param>
        /// <returns>The number of updated resources</returns>
        public static int UpdateESMPInfo(string fullyQualifiedDomainName, string hostName, int EsmpPort)
        {
            var resDAC = ResourceDAC.GetInstance();

            int count = 0;
            // Only Cache Host rows on the machine are touched. The count is 0 when the machine has
            // none, and no error is logged.
            foreach (ResourceDS.ResourceRow row in resDAC.SelectResourcesByMachineAndType(fullyQualifiedDomainName, hostName, ResourceTypes.CacheHost))
            {
                resDAC.UpsertHostEsmp(hostName, row.ID, EsmpPort);
                count++;
            }
            return count;
        }
        /// <summary>
        /// Update the registration information for a Host corresponding to the identifier information provided.
        /// </summary>
        /// <param name="fullyQualifiedDomainName"></param>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="port"></param>
        /// <returns>1 on success, 0 if no resource was found</returns>
        public static int RegisterHost(string fullyQualifiedDomainName, string hostName, string instance, string environment, int port)
        {
            ResourceDAC resDAC = ResourceDAC.GetInstance();
            ResourceDS.ResourceRow resource = resDAC.SelectResource(fullyQualifiedDomainName, hostName, instance, environment);
            if (resource != null)
            {
                // An update that touches no rows means the host record does not exist yet, so it
                // is inserted instead.
                if (resDAC.UpdateHost(resource.ID, port) < 1)
                {
                    resDAC.InsertHost(hostName, resource.ID, port);
                }
                return 1;
            }

            // Blank parts are left out of the message. For example, instance TST and environment
            // PRD give ":TST:PRD".
            string instancePart = !String.IsNullOrWhiteSpace(instance) ? ":" + instance : string.Empty;
            string environmentPart = !String.IsNullOrWhiteSpace(environment) ? ":" + environment : string.Empty;
            string fqdnPart = !String.IsNullOrWhiteSpace(fullyQualifiedDomainName) ? " (FQDN: " + fullyQualifiedDomainName + ")" : string.Empty;
            CommonALC.LogError(new Exception("Cannot register the host '" + hostName + "'" + fqdnPart + " since no resource corresponding to " + hostName + instancePart + environmentPart + " is known"));

            return 0;
        }
        /// <summary>
        /// Update the registration information for a web app Host corresponding to the identifier information provided.
        /// </summary>
        /// <param name="fullyQualifiedDomainName"></param>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="hostSetting"></param>
        /// <param name="port"></param>
        /// <param name="useHttps"></param>
        /// <returns>1 on success, 0 if no resource was found</returns>
        public static int RegisterWebAppHost(string fullyQualifiedDomainName, string hostName, string instance, string hostSetting, int port, bool useHttps)
        {
            ResourceDAC resDAC = ResourceDAC.GetInstance();
            // Hard code the environment since web app doest not have environment now
            ResourceDS.ResourceRow resource = resDAC.SelectResource(fullyQualifiedDomainName, hostName, instance, string.Empty); 
            if (resource != null)
            {
                // Same update-then-insert rule as RegisterHost, keyed on the host setting.
                if (resDAC.UpdateWebAppHost(hostSetting, resource.ID, port, useHttps) < 1)
                {
                    resDAC.InsertWebAppHost(hostSetting, resource.ID, port, useHttps);
                }
                return 1;
            }

            string instancePart = !string.IsNullOrWhiteSpace(instance) ? ":" + instance : string.Empty;
            string fqdnPart = !string.IsNullOrWhiteSpace(fullyQualifiedDomainName) ? " (FQDN: " + fullyQualifiedDomainName + ")" : string.Empty;
            CommonALC.LogError(new Exception("Cannot register the web app host '" + hostName + "'" + fqdnPart + " since no resource corresponding to " + hostName + instancePart + " is known"));

            return 0;
        }

        /// <summary>
        /// Record one or more instrumentation records into the ECC database via the DF. 
        /// Internal method, shoud not be used by clients.
        /// </summary>
        /// <param name="hostName">Windows server where instrumentation source is installed</param>
        /// <param name="instance">Empty if the source is a Windows host else cache instance affected by the instrumentation</param>
        /// <param name="environment">Empty if no environment affected else 'EPIC'</param>
        /// <param name="entryList">Instrumentation containing one or more entries</param>
        /// <param name="checkAlerts">If true and any alert conditions exist, appropriate alerts are generated and notifications made; 
        /// how false, nothing is done with alerts</param>
        public static LogDataResultCode InternalLogData(string hostName, string instance, string environment, EntryList entryList, bool checkAlerts)
        {
            return InternalLogData(string.Empty, hostName, instance, environment, entryList, checkAlerts);
        }
        /// <summary>
        /// Record one or more instrumentation records into the ECC database via the DF. 
        /// </summary>
        /// <param name="hostName">Windows server where instrumentation source is installed</param>
        /// <param name="instance">Empty if the source is a Windows host else cache instance affected by the instrumentation</param>
        /// <param name="environment">Empty if no environment affected else 'EPIC'</param>
        /// <param name="entryList">Instrumentation containing one or more entries</param>
        /// <param name="checkAlerts">If true and any alert conditions exist, appropriate alerts are generated and notifications made; 
        /// how false, nothing is done with alerts</param>
        public static LogDataResultCode LogData(string hostName, string instance, string environment, EntryList entryList, bool checkAlerts, int clientId)
        {
            return LogData(string.Empty, hostName, instance, environment, entryList, checkAlerts, clientId);
        }
        /// <summary>
        /// Record one or more instrumentation records into the ECC database via the DF without client specific security.
        /// </summary>
        /// <param name="fullyQualifiedDomainName">the fully qualified domain name of this resource.</param>
        /// <param name="hostName">the Windows server where instrumentation source is installed</param>
        /// <param name="instance">empty if the source is a Windows host else cache instance affected by the instrumentation</param>
        /// <param name="environment">empty if no environment affected else 'EPIC'</param>
        /// <param name="entryList">instrumentation containing one or more entries</param>
        /// <param name="checkAlerts">if true, and any alert conditions exist, appropriate alerts are generated and notifications made; 
        /// if false, nothing is done with alerts</param>
        public static LogDataResultCode InternalLogData(string fullyQualifiedDomainName, string hostName, string instance, string environment, EntryList entryList, bool checkAlerts)
        {
            return LogData(fullyQualifiedDomainName, hostName, instance, environment, entryList, checkAlerts, 0);
        }

        /// <summary>
        /// Record one or more instrumentation records into the ECC database via the DF
        /// This is a raw internal endpoint and should mainly only be called from DataFilerExternalInterface
        /// </summary>
        /// <param name="fullyQualifiedDomainName"></param>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="entryList"></param>
        /// <param name="checkAlerts"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static LogDataResultCode LogData(string fullyQualifiedDomainName, string hostName, string instance, string environment, EntryList entryList, bool checkAlerts, int clientId)
        {
            // Be really conservative about supporting returns from lower layers and do so from a single place
            if (null == entryList)
            {
                // A null list counts as success. Nothing is filed and no counters are updated.
                return LogDataResultCode.Succeeded;
            }

            if (CommonUtilities.SystemPulsePaused)
            {
                // While the system pulse is paused, nothing is filed and the caller gets the same
                // code as for a connection failure or timeout.
                return LogDataResultCode.FailedConnectionIssueOrTimeout;
            }

            var watchTimer = new Stopwatch();
            int index = -1;

            watchTimer.Start();
            //lock on the msgContext to prevent multi threading issues
            if (_msgContexts == null)
            {
                // The slot array is sized from the MaxConcurrentCalls setting on first use. A
                // missing or unparsable value gives one slot; a value of 0 gives none, and then no
                // working time is tracked.
                lock (_lockmsgContexts)
                {
                    int maxMsgContextLen = 0;
                    if (Int32.TryParse(ConfigurationManager.AppSettings["MaxConcurrentCalls"], out maxMsgContextLen))
                    {
                        var msgContextList = Enumerable.Range(0, maxMsgContextLen).Select(x => false);
                        _msgContexts = msgContextList.ToArray();
                    }
                    else
                    {
                        _msgContexts = new bool[1];
                    }
                }
            }
            lock (_lockmsgContexts)
            {
                // index stays -1 when there are no slots or all are taken. That call is still
                // counted, but its elapsed time is not tracked.
                if (_msgContexts.Length != 0)
                {
                    index = GetMsgContextIndex();
                }
            }
            var pluginDataContext = new Dictionary<string, object>();
            try
            {
                FileLogDataInternal(fullyQualifiedDomainName, hostName, instance, environment, entryList, checkAlerts, pluginDataContext, clientId);
                return LogDataResultCode.Succeeded;
            }
            catch (Exception ex)
            {
                // Exceptions are logged here and turned into a result code; they never reach the
                // caller.
                SetUpLogDataException(ex, entryList, fullyQualifiedDomainName, hostName, instance, environment);
                CommonALC.LogError(ex, ShouldSendErrorEmail(ex));
                return GetStatusCodeForLogDataException(ex);
            }
            finally
            {
                // The finally runs on success and failure alike. Exit plugins see every entry
                // list, and every call past the checks above increments NumOfMsgsProcessed and
                // frees its slot.
                HandleLogDataExit(fullyQualifiedDomainName, hostName, instance, environment, entryList, pluginDataContext);
                UpdateMessageCounters(watchTimer, index);
            }
        }

        /// <summary>
        /// Modify the LogData API exception based on the type of exception.
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="entryList"></param>
        /// <param name="fullyQualifiedDomainName"></param>
        /// <param name="hostName"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        public static void SetUpLogDataException(Exception ex, EntryList entryList, string fullyQualifiedDomainName, string hostName, string instance, string environment)
        {
            bool createResourceJson = true;

            // There is no need to set the resource for these exceptions, as they explicitly name the resource in the exception message.
            if (ex is UndefinedResourceException || ex is UnmonitoredResourceException)
            {
                createResourceJson = false;
            }

            if (createResourceJson)
            {
                ex.SetResource(fullyQualifiedDomainName, hostName, instance, environment);
            }

            ex.SetPayload(entryList);
        }

        /// <summary>
        /// Determines whether an email should be sent based on the exception type.
        /// </summary>
        /// <param name="ex">thrown exception</param>
        /// <returns>true if an email should be sent</returns>
        public static bool ShouldSendErrorEmail(Exception ex)
        {
            if (IsExceptionConnectionIssueOrTimeout(ex))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ConstraintException is grouped with connection and timeout failures, so it neither sends
        /// an email nor maps to a database error. A SqlException counts here only when
        /// IsDataFilerRetryException says so.
        /// </summary>
        private static bool IsExceptionConnectionIssueOrTimeout(Exception ex)
        {
            return ((ex is DBConnectionException) || (ex is TimeoutException) || (ex is ConstraintException)
                    || (ex is System.Data.SqlClient.SqlException && ex.IsDataFilerRetryException()) || (ex is SqlTimeoutException));
        }

        /// <summary>
        /// Determines the return code for Log DataException output messages based on the type of input exception
        /// </summary>
        /// <param name="ex">The exception thrown in the LogData query process</param>
        /// <returns>Return code based on exception type</returns>
        public static LogDataResultCode GetStatusCodeForLogDataException(Exception ex)
        {
            // This test must stay first; otherwise a retryable SqlException would fall into the
            // database error branch below.
            if (IsExceptionConnectionIssueOrTimeout(ex))
            {
                return LogDataResultCode.FailedConnectionIssueOrTimeout;
            }
            else if (ex is UndefinedResourceException || ex is UnmonitoredResourceException
                || ex is System.Data.Common.DbException || ex is System.ApplicationException || ex is System.Data.SqlClient.SqlException)
            {
                return LogDataResultCode.FailedDatabaseOrApplicationError;
            }
            // General catch-all failure return code
            return LogDataResultCode.FailedGeneralError;
        }

        /// <summary>
        /// Invokes <c>ILogDataExit</c> for each entry.
        /// </summary>
        /// <param name="fullyQualifiedDomainName">the fully qualified domain name of this resource.</param>
        /// <param name="hostName">the Windows server where instrumentation source is installed</param>
        /// <param name="instance">empty if the source is a Windows host else cache instance affected by the instrumentation</param>
        /// <param name="environment">empty if no environment affected else 'EPIC'</param>
        /// <param name="entryList">instrumentation containing one or more records</param>
        private static void HandleLogDataExit(string fullyQualifiedDomainName, string hostName, string instance, string environment, EntryList entryList, Dictionary<string, object> pluginDataContext)
        {
            foreach (var entry in entryList.Entries)
            {
                // Each plugin call has its own try, so one failing exit plugin stops neither the
                // others nor the remaining entries.
                foreach (var plugin in Epic.EnterpriseMonitoring.Plugins.PluginContext.GetDataFilerPlugins<Epic.EnterpriseMonitoring.Plugins.DataFiler.ILogDataExit>(entry.EntryType))
                {
                    try
                    {
                        plugin.LogDataExit(fullyQualifiedDomainName, hostName, instance, environment, entry, pluginDataContext);
                    }
                    catch (Exception ex)
                    {
                        HandleLogDataExitException(fullyQualifiedDomainName, hostName, instance, environment, entryList, ex);
                    }
                }
            }
        }

        private static void HandleLogDataExitException(string fullyQualifiedDomainName, string hostName, string instance, string environment, EntryList entryList, Exception ex)
        {
            // Unlike IsExceptionConnectionIssueOrTimeout, the check below leaves out
            // ConstraintException, so that type still sends an email when raised by an exit
            // plugin.
            bool sendEmail = true;

            // Connection and timeout problems don't send an email.
            if (ex is Epic.EnterpriseMonitoring.DataAccessLayer.DBConnectionException || ex is System.TimeoutException
                || (ex is System.Data.SqlClient.SqlException && ex.IsDataFilerRetryException()) || ex is SqlTimeoutException)
            {
                sendEmail = false;
            }

            ex.SetResource(fullyQualifiedDomainName, hostName, instance, environment);
            ex.SetPayload(entryList);
            CommonALC.LogError(ex, sendEmail);
        }

        private static void UpdateMessageCounters(Stopwatch watchTimer, int index)
        {
            lock (_lockProcessedMsgsCounter)
            {
                NumOfMsgsProcessed += 1;
            }

            watchTimer.Stop();
            if (index != -1)
            {
                lock (_lockWorkingTime)
                {
                    // The list grows lazily to cover the slot index. For example, slot 3 on an
                    // empty list adds four zero spans before its time is added.
                    while (_timeWorking.Count < index + 1)
                    {
                        _timeWorking.Add(new TimeSpan()); //create a timespan per concurrent call slot
                    }
                    // Time accumulates per slot until ResetWorkingTimeTracker clears the list.
                    _timeWorking[index] += watchTimer.Elapsed;
                }
                lock (_lockmsgContexts)
                {
                    ResetMsgContexts(index);
                }
            }
        }

        /// <summary>
        /// Record one or more instrumentation records into the ECC database via the DF
        /// </summary>
        /// <param name="fullyQualifiedDomainName">the fully qualified domain name of this resource.</param>
        /// <param name="hostName">the Windows server where instrumentation source is installed</param>
        /// <param name="instance">empty if the source is a Windows host else cache instance affected by the instrumentation</param>
        /// <param name="environment">empty if no environment affected else 'EPIC'</param>
        /// <param name="entryList">instrumentation containing one or more entries</param>
        /// <param name="checkAlerts">if true, and any alert conditions exist, appropriate alerts are generated and notifications made; 
        /// if false, nothing is done with alerts</param>
        private static void FileLogDataInternal(string fullyQualifiedDomainName, string hostName, string instance, string environment, EntryList entryList,
            bool checkAlerts, Dictionary<string, object> pluginDataContext, int clientId)
        {
            // Begin plugins run before the resource lookup because they may rewrite the FQDN,
            // host, instance and environment through ref. The lookup and all filing then use the
            // rewritten values.
            foreach (var plugin in Epic.EnterpriseMonitoring.Plugins.PluginContext.GetDataFilerPlugins<Epic.EnterpriseMonitoring.Plugins.DataFiler.IDataFilerBegin>(entryList.Entries.Select(e => e.EntryType).ToArray()))
            {
                //LogTypes may change if a resource is deleted and readded/merged
                plugin.DataFilerBegin(ref fullyQualifiedDomainName, ref hostName, ref instance, ref environment, entryList, pluginDataContext);
            }

            ResourceDS.ResourceDataTable resTable;
            if (!ResourceCacheAccessor.TryBy(new ResourceLookupModel { Hostname = hostName, Instance = instance, Environment = environment, FullyQualifiedDomainName = fullyQualifiedDomainName }, out resTable))
            {
                // An unknown resource, or one with monitoring disabled, aborts the whole list.
                // LogData maps both to FailedDatabaseOrApplicationError.
                throw new UndefinedResourceException(fullyQualifiedDomainName, hostName, instance, environment);
            }

            // When the lookup returns several rows, only the first is filed against.
            var resource = resTable[0];
            if (resource.MonitoringDisabled)
            {
                throw new UnmonitoredResourceException(fullyQualifiedDomainName, hostName, instance, environment);
            }

            MyClientsDAC.UpsertClientResourceSecurity(clientId, resource.ID);

            if (resource.AlertingDisabled)
            {
                if (!resource.IsAlertingDisabledExpirationNull())
                {
                    // We round number 2147483647 minutes to 2147483 minutes
                    // DateTime repesentation will be DateTime(1753, 1, 1, 0, 0, 0) when database/C# works together.
                    // In this case, AlertingDisabledExpiration is equal to DateTime.MinValue, so that alerting is permanently disabled
                    if (resource.AlertingDisabledExpiration > DateTime.MinValue &&
                        resource.AlertingDisabledExpiration <= DateTime.UtcNow)
                    {
                        // An expired disable is lifted for later filings, but this call keeps the
                        // checkAlerts value it was given. The ResUpd timestamp is touched before
                        // the flag is cleared.
                        MyMiscTableDAC.UpsertTimeStamp("ResUpd", String.Empty);

                        //Turn off the alerting only if its time to expire
                        MyResourceDAC.UpdateAlertingDisabled(resource.ID, false, null);
                    }
                    else
                    {
                        //Do not perform alert analysis from DFPublish when alerting is intentionally disabled
                        checkAlerts = false;
                    }
                }
                else
                {
                    //Do not perform alert analysis from DFPublish when alerting is intentionally disabled
                    checkAlerts = false;
                }
            }

            bool preserveResDownStatus = false;
            // This is read once before the entries, so every record in the list is inserted
            // against the down state as it was at the start.
            bool resDown = MyLogDataDAC.IsResDown(resource.ID, resource.ResourceTypeID);

            foreach (var entry in entryList.Entries)
            {
                try
                {
                    // An unknown entry type is handled per entry. HandleException with
                    // PreventRethrow returns false unless the exception is an
                    // ApplicationException, and the catch below then rethrows, ending the whole
                    // list.
                    var logType = LogTypeCache.Instance.Get().FindByName(entry.EntryType);

                    if (string.IsNullOrWhiteSpace(logType?.Name))
                    {
                        throw new UndefinedLogTypeException(entry.EntryType);
                    }

                    var filingActions = PluginContext.GetDataFilerPlugins<ILogEntry>(entry.EntryType);
                    // Any ILogEntry plugin that returns false skips the entry. All stops at the
                    // first false, so later plugins are not called.
                    if (filingActions.Any() && !filingActions.All(p => p.LogEntry(resource, entry, entryList.IsPulledData, logType, pluginDataContext)))
                    {
                        continue;
                    }
                    // The timestamp is normalized to the external format, falling back to the
                    // current UTC time, before either filing path reads it.
                    entry.TimeStamp = entry.TimeStamp.ToDateTime(ValueLocation.External, ValueLocation.Internal, DateTime.UtcNow).ToStringEx(ValueLocation.External);

                    DateTime? updatedLatestValueFromContextMax = null;
                    // The bulk table path needs all of these on the log type: it inserts table
                    // values, keeps no latest values, stores under any name and has alerting
                    // disabled. The entry must also carry at least TableInsertContextMin contexts.
                    // No context plugins and no alert evaluation run on this path.
                    if (logType.TableValueInsert && !logType.StoreLatestValues && 
                        logType.StoreTypeEnum == LogStoreType.AnyName && logType.AlertingDisabled &&
                        entry.Contexts.Count >= DataAccessBase.TableInsertContextMin)
                    {
                        var startT = Environment.TickCount;
                        var logDataTable = new LogDataTable(entry, MyLogDataDAC, logType, DateTime.UtcNow, resource.ID, entryList.IsPulledData);
                        if (logDataTable != null && logDataTable.Columns.Count > 0 && logDataTable.Rows.Count > 0)
                        {
                            MyLogDataDAC.InsertLogDataTable(logDataTable, logType.ID.ToStringEx(ValueLocation.Internal), true);                            
                        }

                        // The tick difference is clamped at 0, so a negative time is never
                        // recorded.
                        var ms = Math.Max(0, Environment.TickCount - startT);
                        // Stats are kept under three keys per filing. For resource 42, log type
                        // CPU and source Push, the keys are 42^CPU^Push, 42^ALL^Push and
                        // ALL^CPU^Push.
                        string contextWithType = $"{resource.ID.ToString()}^{(logType == null ? String.Empty : logType.Name)}^{_filingSource}";
                        string contextWithAllTypes = $"{resource.ID.ToString()}^ALL^{_filingSource}";
                        string allResourcesContextWithType = $"ALL^{logType.Name}^{_filingSource}";

                        UpdateFilingStats(contextWithType, logDataTable.LogCount, logDataTable.AttributeValueCount, ms);
                        UpdateFilingStats(contextWithAllTypes, logDataTable.LogCount, logDataTable.AttributeValueCount, ms);
                        UpdateFilingStats(allResourcesContextWithType, logDataTable.LogCount, logDataTable.AttributeValueCount, ms);
                    }
                    else
                    {
                        var contextPlugins = PluginContext.GetDataFilerPlugins<ILogContext>(entry.EntryType);
                        foreach (var context in entry.Contexts)
                        {
                            // Each context is filed unless a context plugin returns false. With no
                            // plugins, every context is filed.
                            if (!contextPlugins.Any() || contextPlugins.All(p => p.LogContext(resource, entry, entryList.IsPulledData, logType, context, pluginDataContext)))
                            {
                                FileOneLogRecord(resource, entry, entryList.IsPulledData, logType, context, checkAlerts, ref preserveResDownStatus, pluginDataContext, resDown);
                            }
                        }                       
                    }

                    // Snapshot log types only keep the latest values of the most recent sample
                    if (logType.IsSnapshot && logType.StoreLatestValues)
                    {
                        var attributeIDs = new List<int>();
                        foreach (LogTypeDS.AttributeRow attribute in logType.GetAttributeRows())
                        {
                            attributeIDs.Add(attribute.ID);
                        }
                        // The newest latest-value timestamp among this log type's attributes
                        // becomes the cutoff for DeleteLatestValues. If none is found, nothing is
                        // deleted.
                        updatedLatestValueFromContextMax = MyLogDataDAC.GetLatestValuesMaxTimestamp(new int[] { resource.ID }, attributeIDs.ToArray());
                        if (updatedLatestValueFromContextMax.HasValue)
                        {
                            MyLogDataDAC.DeleteLatestValues(resource.ID, logType.ID, updatedLatestValueFromContextMax.Value);
                        }
                    }

                    if (logType.StoreLatestValues)
                    {
                        // Latest severities of log types updated in the background are left to the AsyncDataFiler process
                        if (!logType.BkgUpdateLV || !AsyncDataFilerExe.Contains(Process.GetCurrentProcess().ProcessName))
                        {
                            foreach (LogTypeDS.AttributeRow attribute in logType.GetAttributeRows())
                            {
                                if (attribute.StoreMaxSev)
                                {
                                    MyLogDataDAC.UpdateLatestSeverities(resource.ID, attribute.ID);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only a false result from HandleException rethrows. A handled exception moves
                    // on to the next entry.
                    if (!HandleException(ex, resource, entry, HandleExceptionOptions.PreventRethrow, pluginDataContext))
                    {
                        throw;
                    }
                }
            }
            // Unless some attribute asked to keep it, any filing clears the resource's down
            // alerts, even when every entry was skipped.
            if (!preserveResDownStatus)
            {
                AlertEngine.GetInstanceFromDatabase().ClearResourceDownAlerts(resource.ID, resource.ResourceTypeID);
            }
        }

        /// <summary>
        /// Insert one context's attribute values of a log into LogData table.
        /// </summary>
        private static void FileOneLogRecord(ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Context context, bool checkAlerts,
            ref bool preserveResDownStatus, Dictionary<string, object> pluginDataContext, bool resDown)
        {

            var start = Environment.TickCount;

            //The creation of the logDataSet has some pretty serious checking code in it that it is probably important to do as early as possible.
            InternalLogDS logDataSet = null;
            try
            {
                logDataSet = MakeLogDataSet(resource, logType, context, entry, isPulledData, ref preserveResDownStatus, pluginDataContext);
            }
            catch (Exception ex)
            {
                if (!HandleException(ex, resource, entry, HandleExceptionOptions.PreventRethrow, pluginDataContext))
                {
                    throw;
                }
            }

            // If no attributes for this log have been successfully added, exit here
            if (logDataSet == null || logDataSet.AttributeValue.Count < 1)
                return;

            try
            {
                // MakeLogDataSet adds exactly one Log row, so First returns that row.
                InternalLogDS.LogRow log = logDataSet.Log.First();

                Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attrSeverities = null;

                var beforeAlertEngineEvaluate = Epic.EnterpriseMonitoring.Plugins.PluginContext.GetDataFilerPlugins<Epic.EnterpriseMonitoring.Plugins.DataFiler.IBeforeAlertEngineEvaluate>(entry.EntryType);
                // Evaluation needs checkAlerts and the agreement of every
                // IBeforeAlertEngineEvaluate plugin. Otherwise attrSeverities stays null and
                // notification is skipped below.
                if (checkAlerts && (!beforeAlertEngineEvaluate.Any() ||
                    beforeAlertEngineEvaluate.All(p => p.BeforeAlertEngineEvaluate(log, resource, entry, isPulledData, logType, context, pluginDataContext))))
                {
                    //Returned Dictionary will be null or empty if there were no alert situations; this is fine in all code below this
                    try
                    {
                        attrSeverities = AlertEngine.GetInstanceFromDatabase().Evaluate(log);
                    }
                    catch (Exception ex)
                    {
                        // With HandleAndLogIfNoRethrow, an evaluation failure is logged and filing
                        // goes on without severities.
                        HandleException(ex, resource, entry, HandleExceptionOptions.PreventRethrow | HandleExceptionOptions.HandleAndLogIfNoRethrow, pluginDataContext);
                    }

                    //If alert evaluation fails, then there will be no severity assigned and storage continues
                    //as if there is no problem.
                    foreach (InternalLogDS.AttributeValueRow av in logDataSet.AttributeValue)
                    {
                        if (av.RowException != null)
                        {
                            HandleException(av.RowException, resource, entry, HandleExceptionOptions.PreventRethrow | HandleExceptionOptions.HandleAndLogIfNoRethrow, pluginDataContext);
                            // The error is cleared so the row does not carry it into the insert.
                            av.RowException = null;
                        }
                    }
                    foreach (var plugin in Epic.EnterpriseMonitoring.Plugins.PluginContext.GetDataFilerPlugins<Epic.EnterpriseMonitoring.Plugins.DataFiler.IAfterAlertEngineEvaluate>(entry.EntryType))
                    {
                        plugin.AfterAlertEngineEvaluate(attrSeverities, log, resource, entry, isPulledData, logType, context, pluginDataContext);
                    }
                }

                //Alert severity is stored on the attributevalue row. Start with the sourced values about the Log coming in,
                //then do the thing the alerts do, THEN do the database interactions with the complete data.

                var beforeAlertEngineNotifyAndStore = PluginContext.GetDataFilerPlugins<IBeforeAlertEngineNotifyAndStore>(entry.EntryType);
                // Notification and severity storage happen only for pushed data. Pulled data is
                // stored but never notifies.
                if (attrSeverities != null && (log.IsIsPulledDataNull() || log.IsPulledData == false))
                {
                    // The alertengine will have recorded the attribute's severity onto the attributevalue table. Before getting
                    // into specifically storing it, we want to give exporters the opportunity to send the ALS over SNMP or perform
                    // some other exported action.
                    if (!beforeAlertEngineNotifyAndStore.Any() || 
                        beforeAlertEngineNotifyAndStore.All(p => p.BeforeAlertEngineNotifyAndStore(attrSeverities, log, resource, entry, isPulledData, logType, context, pluginDataContext)))
                    {
                        var webExporters = PluginContext.GetDataFilerPlugins<Plugins.DataFiler.IBeforeNotify>(entry.EntryType);
                        var expFactories = PluginContext.GetDataFilerPlugins<Plugins.DataFiler.IAfterAlertEngineNotifyMessagePrepared>(entry.EntryType);
                        AlertEngine.GetInstanceFromDatabase().NotifyAndStore(attrSeverities, log, logType, webExporters, expFactories, pluginDataContext);

                        var algNotifyPlugins = Epic.EnterpriseMonitoring.Plugins.PluginContext.GetDataFilerPlugins<Epic.EnterpriseMonitoring.Plugins.DataFiler.IAfterAlertEngineNotifyAndStore>(entry.EntryType);
                        foreach (var plugin in algNotifyPlugins)
                        {
                            plugin.AfterAlertEngineNotifyAndStore(attrSeverities, log, resource, entry, isPulledData, logType, context, pluginDataContext);
                        }
                    }
                }

                var beforeInsertLogPlugins = PluginContext.GetDataFilerPlugins<IBeforeInsertLog>(entry.EntryType);
                if (!beforeInsertLogPlugins.Any() || beforeInsertLogPlugins.All(p => p.BeforeInsertLog(attrSeverities, log, resource, entry, isPulledData, logType, context, pluginDataContext)))
                {
                    // The insert reports failures as row errors rather than exceptions. They are
                    // turned into ApplicationExceptions below so that exception plugins see them,
                    // then cleared.
                    MyLogDataDAC.InsertOneLog(logDataSet, logType, resDown);

                    // Errors recorded on the rows during the insert must then be processed to also call the correct exporter plugins.
                    if (!string.IsNullOrEmpty(log.RowError))
                    {
                        // With None, an ApplicationException is logged and reported as handled, so
                        // filing continues.
                        HandleException(new ApplicationException(log.RowError), resource, entry, HandleExceptionOptions.None, pluginDataContext);
                        log.RowError = string.Empty;
                    }

                    foreach (InternalLogDS.AttributeValueRow av in logDataSet.AttributeValue)
                    {
                        if (!string.IsNullOrEmpty(av.RowError))
                        {
                            HandleException(new ApplicationException(av.RowError), resource, entry, HandleExceptionOptions.None, pluginDataContext);
                            av.RowError = string.Empty;
                        }                          
                    }

                    foreach (var plugin in Epic.EnterpriseMonitoring.Plugins.PluginContext.GetDataFilerPlugins<Epic.EnterpriseMonitoring.Plugins.DataFiler.IAfterInsertLog>(entry.EntryType))
                    {
                        plugin.AfterInsertLog(attrSeverities, log, resource, entry, isPulledData, logType, context, pluginDataContext);
                    }
                }

                if (!log.IsLastDataLogIDNull())
                {
                    // The map goes by log type, then resource, then context name. MakeLogDataSet
                    // reads the stored ID back for the next record with the same three keys.
                    _lastLogIDs.TryAdd(log.LogTypeID, new ConcurrentDictionary<int, ConcurrentDictionary<string, long>>());
                    _lastLogIDs.GetOrAdd(log.LogTypeID, new ConcurrentDictionary<int, ConcurrentDictionary<string, long>>()).GetOrAdd(log.ResID, new ConcurrentDictionary<string,long>()).GetOrAdd(log.Context, 0);
                    _lastLogIDs[log.LogTypeID][log.ResID][log.Context] = log.LastDataLogID;
                }

                // Send notifications to any alert plugin that wants to know about what data made it into the notification pipeline.
                var afterDataFiledPlugins = PluginContext.GetDataFilerPlugins<IAfterDataFiled>(entry.EntryType);
                if (afterDataFiledPlugins.Any())
                {
                    var logTypeDAC = LogTypeDAC.GetInstance();
                    // The query is deferred, so it runs again for each plugin that enumerates it.
                    // For each attribute only thresholds at its highest severity are kept, so ties
                    // all appear. With no severities the sequence is empty.
                    var satisfiedThresholds = from thresholdList in attrSeverities ?? new Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>>()
                                              from threshold in thresholdList.Value
                                              where threshold.Severity == thresholdList.Value.Max(t => t.Severity)
                                              select new Plugins.DataFiler.SatisfiedAlertThreshold
                    {
                        DataTimestamp = log.TimeStamp,
                        ResourceID = resource.ID,
                        ResourceName = resource.DisplayName,
                        ResourceLongName = resource.LongName,
                        Context = log.Context,
                        AttributeID = threshold.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.AttrID,
                        AttributeName = logTypeDAC.GetAttributes().FindByID(threshold.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.AttrID).DisplayName,
                        AttributeValue = log.GetAttributeValueRow(threshold.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.AttrID).ValueForDisplay,
                        Threshold = threshold.ThresholdForDisplay,
                        Severity = threshold.SeverityEnum,
                        WhatToDoInstructions = threshold.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.WhatToDo,
                    };

                    foreach (var plugin in afterDataFiledPlugins)
                    {
                        plugin.AfterDataFiled(satisfiedThresholds, entry, pluginDataContext);
                    }
                }

                // Do these things after the LogData table, just so any events we spawn can see their work complete/committed.
                var routed = 0;
                var rows = 0;
                if (logDataSet.Log != null && logDataSet.Log.Rows != null)
                {
                    foreach (var logData in logDataSet.Log)
                    {
                        string contextWithType = $"{logData.ResID.ToString()}^{(logType == null ? String.Empty : logType.Name)}^{_filingSource}";
                        string contextWithAllTypes = $"{logData.ResID.ToString()}^ALL^{_filingSource}";
                        string allResourcesContextWithType = $"ALL^{logType.Name}^{_filingSource}";

                        routed++;
                        foreach (InternalLogDS.AttributeValueRow attrValue in logData.GetAttributeValueRows())
                        {
                            rows++;
                        }

                        // The time is measured from before MakeLogDataSet, so it includes alert
                        // evaluation, notification and the insert.
                        var ms = Math.Max(0, Environment.TickCount - start);
                        UpdateFilingStats(contextWithType, routed, rows, ms);
                        UpdateFilingStats(contextWithAllTypes, routed, rows, ms);
                        UpdateFilingStats(allResourcesContextWithType, routed, rows, ms);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!HandleException(ex, resource, entry, HandleExceptionOptions.PreventRethrow, pluginDataContext))
                {
                    throw;
                }
            }
        }

        // Represents what to do when exceptions occur within the filing process. Allow callers to treat exceptions
        // as being fatal or not.
        private enum HandleExceptionOptions
        {
            /// <summary>
            /// These values are read as bit flags through HasFlag and |. None is 0, PreventRethrow
            /// is 1 and HandleAndLogIfNoRethrow is 2, so PreventRethrow | HandleAndLogIfNoRethrow
            /// is 3. A new member that overlaps these bits would change how HandleException reads
            /// combinations.
            /// </summary>
            None,
            PreventRethrow,
            HandleAndLogIfNoRethrow,
        }

        /// <summary>
        /// Sends exceptions to custom exception handling plugins. This allows custom plugins to make a decision as to
        /// whether or not a given exception should be rethrown, dropped, or logged.
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="res"></param>
        /// <param name="entry"></param>
        /// <param name="options"></param>
        /// <returns>true if the exception was logged, false if the caller should rethrow it</returns>
        private static bool HandleException(Exception ex, ResourceDS.ResourceRow res, Entry entry, HandleExceptionOptions options, Dictionary<string, object> pluginDataContext)
        {
            // Plugins see every exception first, before the decision to throw, drop or log it.
            foreach (var plugin in Epic.EnterpriseMonitoring.Plugins.PluginContext.GetDataFilerPlugins<Epic.EnterpriseMonitoring.Plugins.DataFiler.IHandleException>(entry.EntryType))
            {
                plugin.HandleException(ex, res, entry, pluginDataContext);
            }

            // Undefined context, attribute, ... (ApplicationException) always only generate an exception
            // log to the ECC DB.
            if (!(ex is ApplicationException))
            {
                if (!options.HasFlag(HandleExceptionOptions.PreventRethrow))
                {
                    throw ex;
                }
                // If we don't want the exception to be re-thrown here, we may still want to handle and log it anyway.
                if (!options.HasFlag(HandleExceptionOptions.HandleAndLogIfNoRethrow))
                {
                    return false;
                }
            }
            try
            {
                ex.SetResource(res.HostName, res.Instance, res.Environment);
                ex.SetPayload(entry.ToString());
                CommonALC.LogError(ex, sendEmail: false);
            }
            catch { /* Intentionally suppressed or DF instrumentation will cause significant dysfunction */ }
            return true;
        }

        /// <summary>
        /// Builds a data set containing the information which is to be added to the database
        /// </summary>
        /// <param name="resource">Identifies a resource related to the instrumentation.</param>
        /// <param name="logType">Identifies a LogType related to the instrumentation.</param>
        /// <param name="context">Identifies a context (maybe no context) 
        /// name related to the instrumentation.</param>
        /// <param name="entry">Holds additional information such as application 
        /// data for the instrumentation.</param>
        /// <returns>An object suitable for performing database updates based on the passed parameters.</returns>
        private static InternalLogDS MakeLogDataSet(ResourceDS.ResourceRow resource, LogTypeDS.LogTypeRow logType, Context context, Entry entry, bool isPulled, ref bool preserveResDownStatus, Dictionary<string, object> pluginDataContext)
        {
            var logDataSet = new InternalLogDS();

            InternalLogDS.LogRow logData = logDataSet.Log.NewLogRow();
            logData.ResID = resource.ID;
            logData.LogTypeID = logType.ID;

            // Log types with UniqueContext skip the context table. Others need a context ID; if
            // none can be obtained, the record is reported and dropped.
            if (!logType.UniqueContext)
            {
                int contextID;
                if (!TryGetContextID(resource, logType, context, entry, pluginDataContext, out contextID))
                {
                    return null;
                }
                logData.CntxID = contextID;
            }
            logData.Context = context.Name;
            logData.TimeStamp = entry.TimeStamp.ToDateTime(ValueLocation.External, ValueLocation.Internal, DateTime.UtcNow);
            logData.AppID = entry.ApplicationID;
            logData.Description = entry.Description;
            logData.XMLData = entry.Data;

            ConcurrentDictionary<int, ConcurrentDictionary<string, long>> logTypeDict;
            ConcurrentDictionary<string, long> resDict;
            long lastDataLogID = 0;
            // LastDataLogID is set only when this process already filed a record with the same
            // type, resource and context.
            if (_lastLogIDs.TryGetValue(logData.LogTypeID, out logTypeDict) && logTypeDict.TryGetValue(logData.ResID, out resDict) && resDict.TryGetValue(logData.Context, out lastDataLogID))
            {
                logData.LastDataLogID = lastDataLogID;
            }

            if (isPulled)
            {
                logData.IsPulledData = true;
            }
            else
            {
                // Pushed data leaves IsPulledData null rather than false. FileOneLogRecord treats
                // both as pushed.
                logData.SetIsPulledDataNull();
            }

            logDataSet.Log.AddLogRow(logData);

            var unrecognizedAttrs = new List<string>();
            var dupAttrs = new List<string>();
            var badNums = new List<string>();
            var badValues = new List<string>();
            foreach (var attrValue in context.Attributes)
            {
                var attrValueData = logDataSet.AttributeValue.NewAttributeValueRow();
                attrValueData.LogID = logData.LogID;

                // A name not found as given is trimmed in place and looked up again, so later
                // errors also report the trimmed name.
                var attrTableEntry = LogTypeAttributeCache.Instance.Get().FindByLogTypeIdAndName(logType.ID, attrValue.Name);
                if (attrTableEntry == null)
                {
                    attrValue.Name = attrValue.Name.Trim();
                }
                attrTableEntry = LogTypeAttributeCache.Instance.Get().FindByLogTypeIdAndName(logType.ID, attrValue.Name);

                if (attrTableEntry == null)
                {
                    unrecognizedAttrs.Add(attrValue.Name);
                }
                else
                {
                    var attrOk = true;
                    attrValueData.AttrID = attrTableEntry.ID;

                    // A disabled attribute is dropped without being reported.
                    if ((AttributeStatus)attrTableEntry.EffectiveStatus == AttributeStatus.Disabled)
                    {
                        attrOk = false;
                    }
                    else
                    {
                        // A null value, or one equal to the attribute's configured NullValue, is
                        // stored as a database null.
                        if ((null == attrValue.Value) || (!attrTableEntry.IsNullValueNull() && attrValue.Value == attrTableEntry.NullValue))
                        {
                            attrValueData.SetValueNull();
                        }
                        else
                        {
                            switch ((AttributeDataType)attrTableEntry.DataTypeEnum)
                            {
                                case AttributeDataType.Double:
                                    {
                                        if (string.IsNullOrEmpty(attrValue.Value))
                                        {
                                            attrValueData.SetValueNull();
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // Parse failures, infinities and NaN are dropped and
                                                // collected with their raw value for the report
                                                // below.
                                                var numberValue = attrValue.Value.ToDouble(ValueLocation.External);
                                                if (double.IsInfinity(numberValue) || double.IsNaN(numberValue))
                                                {
                                                    badNums.Add(attrValue.Name);
                                                    badValues.Add(attrValue.Value);
                                                    attrOk = false;
                                                }
                                                else
                                                {
                                                    // Generally we input Value in InternalLocale
                                                    attrValueData.Value = numberValue.ToStringEx(ValueLocation.Internal);
                                                }

                                            }
                                            catch
                                            {
                                                badNums.Add(attrValue.Name);
                                                badValues.Add(attrValue.Value);
                                                attrOk = false;
                                            }
                                            // Severity -1 is set for every non-empty numeric
                                            // value, including rejected ones.
                                            attrValueData.Severity = -1;
                                        }
                                        break;
                                        }
                                case AttributeDataType.String:
                                    attrValueData.Value = attrValue.Value;
                                    break;
                                case AttributeDataType.ID:
                                    {
                                        if (string.IsNullOrEmpty(attrValue.Value))
                                        {
                                            attrValueData.SetValueNull();
                                        }
                                        else
                                        {
                                            attrValueData.Value = attrValue.Value;
                                        }
                                        break;
                                    }
                            } //switch ((AttributeDataType)attrTableEntry.DataTypeEnum)
                        } //if ((null == attrValue.Value) || (!attrTableEntry.IsNullValueNull() && attrValue.Value == attrTableEntry.NullValue))
                    } //if (attrTableEntry.EffectiveStatus == AttributeStatus.Disabled)

                    if (attrOk)
                    {
                        try
                        {
                            // Adding a row can fail, for example on a duplicate attribute in the
                            // same context. The name is collected and filing continues.
                            logDataSet.AttributeValue.AddAttributeValueRow(attrValueData);
                        }
                        catch
                        {
                            // Don't know what is going on but want to keep going given the caught exception.
                            dupAttrs.Add(attrValue.Name);
                        }
                    }

                    // Check if an attribute ID is of a "resource status" attribute type (i.e. preserve our monitoring status of the resource),
                    // a diagnostic or the failover attribute.
                    if (_resStatusAttrIDs == null)
                    {
                        // Loaded once on first need and kept for the process lifetime.
                        _resStatusAttrIDs = MyLogTypeDAC.GetNoRecentDataAttributeIDs();
                    }
                    // Because && binds tighter than ||, only the resource-status test needs the
                    // flag to be unset, the ID to be in _resStatusAttrIDs and a nonzero value.
                    // Diagnostic data or attribute ID 30000 sets the flag on its own. This test
                    // runs for every recognized attribute, including disabled ones and ones
                    // rejected as bad numbers.
                    if (preserveResDownStatus == false && _resStatusAttrIDs != null && _resStatusAttrIDs.Contains(attrValueData.AttrID) &&
                        attrValueData.Value.ToInt(ValueLocation.External, 0) != 0 ||
                        SPHICheckHelper.IsDiagnosticData(attrValueData.AttrID) ||
                        attrValueData.AttrID == 30000
                        )
                    {
                        preserveResDownStatus = true;
                    }
                }
            } //foreach (AttributeValue attrValue in context.Attributes)

            if (unrecognizedAttrs.Count > 0)
            {
                // These reports use None, so HandleException throws unless the exception is an
                // ApplicationException. In that case it is logged and the data set is still
                // returned.
                HandleException(new UndefinedAttributeException(logType.Name, unrecognizedAttrs.ToArray()), resource, entry, HandleExceptionOptions.None, pluginDataContext);
            }
            if (dupAttrs.Count > 0)
            {
                HandleException(new DuplicateAttributesException(logType.Name, dupAttrs.ToArray()), resource, entry, HandleExceptionOptions.None, pluginDataContext);
            }
            if (badNums.Count > 0)
            {
                var ex = new InvalidAttributeValuesException(logType.Name, badNums.ToArray());
                for (int n = 0; n < badNums.Count; n++)
                {
                    // badNums and badValues are filled together, so index n pairs a name with its
                    // value. Keys are numbered from 1, as in "Invalid attribute value 1".
                    ex.Data["Invalid attribute value " + (n + 1).ToString()] = badNums[n] + ": " + badValues[n];
                }
                HandleException(ex, resource, entry, HandleExceptionOptions.None, pluginDataContext);
            }

            return logDataSet;
        }

        private static bool TryGetContextID(ResourceDS.ResourceRow resource, LogTypeDS.LogTypeRow logType, Context context, Entry entry, Dictionary<string, object> pluginDataContext, out int contextID)
        {
            int MaxMakeTries = 2;
            int makeTries = 1;
            var contextTableEntry = default(EnterpriseMonitoring.ApplicationData.StandAloneTables.ContextRow);
            // A blank or whitespace-only name is stored as the empty context.
            if (string.IsNullOrWhiteSpace(context.Name))
            {
                context.Name = string.Empty;
            }

            var logTypeIdForContextRecord = (logType.StoreTypeEnum == LogStoreType.LogType1Context) ? -1 : logType.ID;
            // makeTries starts at 1 and MaxMakeTries is 2, so SelsertContext is tried at most
            // twice.
            while (contextTableEntry == null && makeTries <= MaxMakeTries)
            {
                makeTries++;
                // LogType1Context types use a context shared across log types. All others use a
                // context scoped to this log type ID.
                if (logType.StoreTypeEnum == LogStoreType.LogType1Context)
                {
                    logTypeIdForContextRecord = -1;
                    contextTableEntry = MyLogDataDAC.SelsertContext(context.Name);
                }
                else
                {
                    logTypeIdForContextRecord = logType.ID;
                    contextTableEntry = MyLogDataDAC.SelsertContext(context.Name, logTypeIdForContextRecord);
                }
            }
            if (contextTableEntry != null)
            {
                contextID = contextTableEntry.CntxID;
                return true;
            }

            var missingCntx = logType.StoreTypeEnum == LogStoreType.LogType1Context ?
                new ContextRowNotFoundException(context.Name) :
                new ContextRowNotFoundException(context.Name, logType.ID);
            // This is reported with None, so an exception that is not an ApplicationException is
            // thrown from here.
            HandleException(missingCntx, resource, entry, HandleExceptionOptions.None, pluginDataContext);
            contextID = -1;
            return false;
        }

        public static int LogAlert()
        {
            // Return success since alert processing in LogData input is synchronous (blocking)
            return 1;
        }

        public static int LogAlert(RAAlert alert)
        {
            // Return success since alert processing happens elsewhere
            return 1;
        }


        /// <summary>
        /// Executes an ECC client query, action command, or RPC command on the given resource. The result can either be stored
        /// in the results structure or fed into the regular ECC pipeline as if it was a client-generated submission. 
        /// The specified query must be a simple mnemonic. Parameters specified must not contain spaces.
        /// </summary>
        /// <param name="userCredentials">The user responsible for initiating the command, used by ECC for tracking audit trails.</param>
        /// <param name="resourceID">The resource to run the RPC against</param>
        /// <param name="command">The RPC command the client intends to be executed. ECC must know the query. For interactive uses, query will nearly 
        /// always be the mnemonic only, and parameters will be provided separately. However, ECC will correctly append query and parameters submitted
        /// together.</param>
        /// <param name="fileResult">True if ECC should process the results as if it were a normally generated client pull</param>
        /// <param name="result">XML results string if the client will receive a direct response</param>
        /// <param name="parameters">Optional set of directly unnamed parameters</param>
        public static void RPCtoResource(string userCredentials, int resourceID, string command, 
            bool fileResult, out string result, params object[] parameters)
        {
            ResourceDS.ResourceRow resource;
            // An unknown resource, or one without a host row, throws to the caller, and no audit
            // entry is written.
            if (!ResourceCacheAccessor.TryBy(resourceID, out resource))
            {
                throw new UndefinedResourceException(resourceID);
            }
            ResourceDS.HostRow host = ResourceCacheAccessor.HostParentRow(resource)?.HostRow;
            if (host == null)
            {
                throw new MissingRequiredRPCInfoException("Host information is unavailable for the resource");
            }

            // ESMP is preferred when both ESMP and the pull listener are configured.
            if (host.EsmpPullEnabled && host.EsmpPort > 0)
            {
                var parms = new MnemonicFunctionParameters(resource.Instance, resource.Environment, command, null,
                    String.Empty, String.Empty, "", false, 30, 0);
                if (parameters != null)
                {
                    foreach (var parameter in parameters)
                    {
                        parms.UnnamedParameters.Add(parameter.ToString());
                    }
                }
                var esmpResult = EsmpWebServiceClient.ExecuteMnemonic<InterfaceStats>(host.Name, host.EsmpPort, parms, string.Empty);
                result = esmpResult.ToString();

                if (fileResult)
                {
                    if (esmpResult != null && esmpResult.statList != null && esmpResult.statList.Count > 0)
                    {
                        foreach (var stat in esmpResult.statList)
                        {
                            if (stat.stat != null && stat.stat.PayLoad != null)
                            {
                                if (stat.stat.PayLoad.Entries.Count > 0)
                                {
                                    var payload = stat.stat.PayLoad;
                                    // The payload is marked as pulled, so filing stores it without
                                    // sending notifications.
                                    payload.IsPulledData = true;

                                    InternalLogData(resource.FullyQualifiedDomainName, resource.HostName, resource.Instance,
                                        resource.Environment, payload, true);
                                }
                            }
                        }
                    }
                }
            }
            else if (host.PullListenerPort > 0 && host.PullEnabled == true)
            {
                var nt = NetTalker.GetInstance();

                nt.RPC(userCredentials, host.Name, host.PullListenerPort, resource.Instance,
                    resource.Environment, command, out result, parameters);

                if (fileResult && !String.IsNullOrEmpty(result))
                {
                    // Create an xml document from the result of pulling the host
                    var packetXmlDoc = new XmlDocument();
                    packetXmlDoc.LoadXml(result);

                    // Handle each StatData snippet
                    XmlNodeList dataNodes = packetXmlDoc.DocumentElement.SelectNodes("//StatData");
                    foreach (var dataNode in dataNodes)
                    {
                        // StatData is without an appropiate xmlns and therefore fails parsing on its own and must be wrapped up.
                        var statSnippetXmlElement = (XmlElement)((XmlNode)dataNode).FirstChild;
                        // Setting xmlns as an attribute does not change the element's namespace in
                        // the DOM. Reparsing its OuterXml below does, and the XmlSerializer for
                        // EntryList needs that.
                        statSnippetXmlElement.SetAttribute("xmlns", DataFilerServiceNameSpace);

                        //Synthesise an xmldoc from the element so that the custom xmlns is applied
                        var statSnippetXmlDoc = new XmlDocument();
                        statSnippetXmlDoc.LoadXml(statSnippetXmlElement.OuterXml);

                        // Deserialize an EntryList Payload from the DataFiler xmlns snippet
                        var payloadXmlSerializer = new XmlSerializer(typeof(EntryList));
                        EntryList payload = (EntryList)payloadXmlSerializer.Deserialize(new XmlNodeReader(statSnippetXmlDoc.DocumentElement));

                        payload.IsPulledData = true;
                        InternalLogData(resource.FullyQualifiedDomainName, resource.HostName, resource.Instance, resource.Environment, payload, true);
                    }
                }
            }
            else
            {
                throw new MissingRequiredRPCInfoException("The host does not have a port number specified or is not enabled");
            }
            // The audit entry is written only after the command ran and any result was filed. An
            // exception on the way means no audit entry.
            LogAuditTrail(userCredentials, resource.HostName, resource.Instance, resource.Environment, command, parameters);
        }

        /// <summary>
        /// Inserts rows into the audit trail table if tracking is enabled for the action mnemonic.
        /// </summary>
        public static void LogAuditTrail(string username, string hostName, string instance, string environment, string actionMnemonic, params object[] parameters)
        {
            // A tab follows each parameter, so "a" and "b" become a, tab, b, tab.
            var parameterString = new StringBuilder();
            if (parameters != null)
            {
                foreach (var obj in parameters)
                {
                    parameterString.Append(obj.ToString());
                    parameterString.Append("\t");
                }
            }

            // Every failure, including an unknown resource or mnemonic, is logged and never
            // thrown. The payload carries user, mnemonic and parameters joined by |.
            try
            {
                var resource = ResourceDAC.GetInstance().SelectResource(hostName, instance, environment);
                if (resource == null)
                {
                    throw new UndefinedResourceException(hostName, instance, environment);
                }

                var action = ManagementActions.GetActionByMnemonic(actionMnemonic);
                if (action == null)
                {
                    throw new InvalidRPCCommandException(actionMnemonic);
                }
                
                // Known actions without Audit set are accepted silently.
                if (action.Audit)
                {
                    MySecurityDAC.InsertAuditTrail(username, resource.ID, action.ID, parameterString.ToString());
                }
            }
            catch (UndefinedResourceException udex)
            {
                udex.SetPayload(string.Format("{0}|{1}|{2}", username, actionMnemonic, parameterString));
                CommonALC.LogError(udex);
            }
            catch (Exception ex)
            {
                ex.SetResource(hostName, instance, environment);
                ex.SetPayload(string.Format("{0}|{1}|{2}", username, actionMnemonic, parameterString));
                CommonALC.LogError(ex);
            }
        }

        private static ManagementActionSet _mgmtActions;

        private static ManagementActionSet ManagementActions
        {
            get
            {
                // Loaded once and never refreshed, so management actions added later are not seen
                // until the process restarts.
                if (_mgmtActions == null)
                {
                    _mgmtActions = MyMiscTableDAC.SelectManagementActions();
                }
                return _mgmtActions;
            }
        }

        /// <summary>
        /// Inserts rows into the audit trail table if tracking is enabled for the action mnemonic and the resource is known.
        /// </summary>
        public static void LogRlsAction(string username, int resID, string actionMnemonic, string message)
        {
            var action = ManagementActions.GetActionByMnemonic(actionMnemonic);
            if (action == null)
            {
                // Audit Action does not exist, simply failed to audit, do not throw
                return;
            }

            ResourceDS.ResourceRow resource;
            // Nothing is written, and no error is logged, when the resource is not in the cache or
            // the action is not audited.
            if (ResourceCacheAccessor.TryBy(resID, out resource) && action.Audit)
            {
                MySecurityDAC.InsertAuditTrail(username, resID, action.ID, message);
            }
        }

        /// <summary>
        /// Helper method to build a message to send to the web service with all required parameters
        /// </summary>
        /// <param name="upgradeID">Upgrade ID being audited</param>
        /// <param name="stepID">Upgrade Step ID of action being audited</param>
        /// <param name="button">Button pressed for the given upgrade step</param>
        /// <returns>The string to send in the message field of LogRlsAction</returns>
        public static string BuildAuditRlsActionParam(int upgradeID, int stepID, string button)
        {
            // Example: 12, 3 and "Next" give "UpgradeID: 12;  Step ID: 3;  Button: Next;" with two
            // spaces after each inner semicolon.
            return $"UpgradeID: {upgradeID};  Step ID: {stepID};  Button: {button};";
        }

        /// <summary>
        /// Finds a context with a false value, makes it true and returns its index, else returns -1
        /// Call this from within a lock to update corresponding _timeWorking element as well
        /// </summary>
        /// <returns></returns>
        private static int GetMsgContextIndex()
        {
            int index = -1; //-1 for no contexts hit
            // The first free slot is taken, so slots are reused from the lowest index.
            for (int contextIndex = 0; contextIndex < _msgContexts.Length; contextIndex++)
            {
                if (!_msgContexts[contextIndex])
                {
                    _msgContexts[contextIndex] = true;
                    index = contextIndex;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Finds a given context and resets it to false
        /// Call this from within a lock
        /// </summary>
        /// <param name="index"></param>
        private static void ResetMsgContexts(int index)
        {
            // An index at or past the end of the array is ignored.
            if (index < _msgContexts.Length)
            {
                _msgContexts[index] = false;
            }
        }

        /// <summary>
        /// Resets the working time tracking and records the processed message count at the time of the reset
        /// </summary>
        /// <param name="curProcMsgCount"></param>
        public static void ResetWorkingTimeTracker(double curProcMsgCount)
        {
            // The count and the cleared spans are set under the same lock, so a rate computed
            // afterwards covers only work done since this reset.
            lock (_lockWorkingTime)
            {
                MsgsProcCountDuringReset = curProcMsgCount;
                _timeWorking.Clear();
            }
        }

        /// <summary>
        /// Accumulates the log count, attribute value count and elapsed milliseconds for a filing stats key.
        /// </summary>
        private static void UpdateFilingStats(string context, int logsCount, int avCount, int msElapsed)
        {
            lock (_lockFilingStats)
            {
                // The restart time is stamped when the first stat is recorded, if it was never
                // set.
                if (InstCounterRestarted == default(DateTime))
                {
                    InstCounterRestarted = DateTime.UtcNow;
                }

                if (_filingStats.ContainsKey(context))
                {
                    // A null list under an existing key is replaced rather than added to.
                    if (_filingStats[context] == null)
                    {
                        _filingStats[context] = new List<int> { logsCount, avCount, msElapsed };
                    }
                    else
                    {
                        // Slot 0 holds logs, 1 attribute values and 2 milliseconds, each summed as
                        // int.
                        _filingStats[context][0] = _filingStats[context][0] + logsCount;
                        _filingStats[context][1] = _filingStats[context][1] + avCount;
                        _filingStats[context][2] = _filingStats[context][2] + msElapsed;
                    }
                }
                else
                {
                    _filingStats.Add(context, new List<int> { logsCount, avCount, msElapsed });
                }
            }
        }

        //Note: the key to this filing stats list is a combination of resource id^log type name^filing source
        public static Dictionary<string, List<int>> GetFilingStats(LevelOfDetail level)
        {
            var ret = new Dictionary<string, List<int>>();
            lock (_lockFilingStats)
            {
                if (level == LevelOfDetail.Maximum)
                {
                    foreach (var entry in _filingStats)
                    {
                        // Copies are returned so callers never hold the internal lists.
                        ret.Add(entry.Key, new List<int> { entry.Value[0], entry.Value[1], entry.Value[2] });
                    }
                }
                else
                {
                    // Any key containing ALL is kept, which covers the per-resource and
                    // all-resource totals. The match is a plain substring test.
                    var entries = _filingStats.Where(entry => entry.Key.Contains("ALL"));

                    if (entries != null)
                    {
                        foreach (var entry in entries)
                        {
                            ret.Add(entry.Key, new List<int> { entry.Value[0], entry.Value[1], entry.Value[2] });
                        }
                    }
                }
            }
            return ret;
        }

        public static void ClearFilingStats()
        {
            lock (_lockFilingStats)
            {
                _filingStats.Clear();
                // Clearing also restarts the interval the stats cover.
                InstCounterRestarted = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Sets the filing source used to separate filing stats by where the data came from.
        /// </summary>
        /// <param name="source">Pull, Push or DF</param>
        public static void SetFilingSource(string source)
        {
            // A null or empty source is ignored and the previous one is kept. Until a source is
            // set, stats keys end with an empty part after the last ^.
            if (!string.IsNullOrEmpty(source))
            {
                lock (_lockFilingSource)
                {
                    _filingSource = source;
                }
            }
        }
    }
}
