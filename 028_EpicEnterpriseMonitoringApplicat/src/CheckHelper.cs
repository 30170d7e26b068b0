/*
 * Static helpers that monitoring checks call to build a ResultFromCheck. They count today's
 * event-log warnings and errors per source, test how old a stored timestamp is, compare app
 * settings with expected values, ping a data filer, test TCP and service connectivity to a
 * check-service host, and turn filing statistics into per-minute rates. Statuses are combined
 * through SetStatus, which keeps the larger underlying status value, so several comparisons can
 * add up into one result and a later success never lowers an earlier failure. The event-log part
 * keeps a per-source cache in static dictionaries guarded by one lock; DoEventLogCheck fills it
 * with a backward scan of the Application log and hooks an EntryWritten handler that appends new
 * entries. The configuration helpers first ask IsCheckEnabled whether a setting is switched off,
 * then pass the raw string to a typed comparer that records a ConfigCheckAddlInfo for each
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using static Epic.EnterpriseMonitoring.ApplicationData.ResourceDS;
using HICheckCommon = Epic.EnterpriseMonitoring.ApplicationData.HICheckCommon;
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{

    /// <summary>
    /// Holds no instance state; the only mutable state is the event-log cache below, shared by
    /// every caller in the process.
    /// </summary>
    public static class CheckHelper
    {
        /// <summary>
        /// The Application event log on the local machine, shared by all calls; DoEventLogCheck
        /// hooks its EntryWritten event once, and from then on it feeds Log_EntryWritten for the
        /// life of the process.
        /// </summary>
        readonly static EventLog log = new EventLog("Application", Environment.MachineName);

        #region Implement_EventLogCheck

        public const string ToBeEditedManually = "This setting must be edited manually. Please contact your Epic representative for assistance.";
        /// <summary>
        /// Used as the entry type for every attribute GetPayloadFromFilingStats writes.
        /// </summary>
        public const string FilingStatsLogType = "FilingStats";
        /// <summary>
        /// Guards _entries, _activeDay and the one-time event subscription; both DoEventLogCheck
        /// and the EntryWritten handler, which can run on a different thread, take it before
        /// touching them.
        /// </summary>
        static readonly object _lockEntries = new object();
        /// <summary>
        /// Cache of warning and error entries per event source. A source gets a key only once
        /// DoEventLogCheck has scanned it; entries from earlier days can remain until the handler
        /// sees a date change, so readers filter by today's date.
        /// </summary>
        static readonly Dictionary<string, List<EventLogEntry>> _entries = new Dictionary<string, List<EventLogEntry>>();
        /// <summary>
        /// Latest TimeGenerated among today's cached entries per source, or DateTime.MinValue when
        /// there are none; Log_EntryWritten compares a new entry's date against it to decide
        /// whether the day has rolled over.
        /// </summary>
        static readonly Dictionary<string, DateTime> _activeDay = new Dictionary<string, DateTime>(0);



        /// <summary>
        /// Sets result.Status to status only when status has the larger underlying enum value;
        /// otherwise the current status stays, so repeated calls keep the highest-valued status
        /// rather than the latest one.
        /// </summary>
        public static void SetStatus(CheckStatus status, ResultFromCheck result)
        {
            result.Status = (CheckStatus)Math.Max((int)status, (int)result.Status);
        }


        /// <summary>
        /// Counts today's warning and error entries written by sourceName to the local Application
        /// log, and sets error status when at least one error was found; warnings are counted but
        /// never change the status. At debug_check level each of today's entries is also added as
        /// an EventLogDetails entry with its time and message.
        /// </summary>
        public static ResultFromCheck DoEventLogCheck(string sourceName, string machineName, LevelOfDetail level)
        {
            ResultFromCheck result = new ResultFromCheck();
            result.PayLoad = new EntryList();
            // Captured once so every date comparison in this call uses the same day, even if
            // midnight passes during the scan.
            DateTime today = DateTime.Today;

            try
            {
                EventLog log = CheckHelper.log;
                // Holding the lock across subscription, scan and counting keeps Log_EntryWritten
                // from changing the list while it is enumerated below; changing a List during
                // foreach would throw.
                lock (_lockEntries)
                {
                    // Subscribes Log_EntryWritten once, so that warnings and errors written after
                    // the initial scan reach the cache.
                    if (!log.EnableRaisingEvents)
                    {
                        // Raising events is turned on before the handler is attached, and both
                        // happen under the lock, so concurrent callers cannot attach a second
                        // copy.
                        log.EnableRaisingEvents = true;
                        log.EntryWritten += Log_EntryWritten;
                    }

                    // The first check for a source seeds its cache from the log; later checks rely
                    // only on the cache and the EntryWritten handler.
                    if (!_entries.ContainsKey(sourceName))
                    {
                        // Once the key exists and the lock is released, Log_EntryWritten starts
                        // collecting new entries for this source.
                        _entries.Add(sourceName, new List<EventLogEntry>());
                        if (log.Entries != null)
                        {
                            // Walks from the last index toward the first. When the log is in time
                            // order, only today's tail is read. Example: with entries dated
                            // yesterday, today, today at indices 0, 1, 2, indices 2 and 1 are
                            // collected and index 0 ends the loop.
                            for (int index = log.Entries.Count - 1; index >= 0; index--)
                            {
                                EventLogEntry e = log.Entries[index];
                                if (e.Source == sourceName)
                                {
                                    if (e.EntryType == EventLogEntryType.Warning || e.EntryType == EventLogEntryType.Error)
                                    {
                                        if (e.TimeGenerated.Date == today)
                                        {
                                            _entries[sourceName].Add(e);
                                        }
                                    }
                                }
                                // The stop test runs for every entry, including those of other
                                // sources or types, because any entry dated before today marks the
                                // start of earlier days.
                                if (e.TimeGenerated.Date < today) break;
                            }
                        }
                    }
                    int errorCount = 0;
                    int warningCount = 0;
                    // Reset on every call and rebuilt below to the newest of today's cached
                    // timestamps, so it stays MinValue when the source has nothing today.
                    _activeDay[sourceName] = DateTime.MinValue;
                    // The cache may still hold entries from an earlier day when no new entry has
                    // arrived to trigger a clear, hence the date filter on the next line.
                    foreach (var entry in _entries[sourceName])
                    {
                        if (entry.TimeGenerated.Date == today)
                        {
                            // Using <= keeps the newest timestamp whatever the list order; the
                            // scan adds newest first, while the handler appends later entries at
                            // the end.
                            if (_activeDay[sourceName] <= entry.TimeGenerated) _activeDay[sourceName] = entry.TimeGenerated;

                            // count errors
                            switch (entry.EntryType)
                            {
                                case EventLogEntryType.Error: errorCount++; break;
                                case EventLogEntryType.Warning: warningCount++; break;
                                default: break;
                            }
                            // Detail entries are produced only for debug_check; other levels get
                            // just the two counts.
                            if (level == LevelOfDetail.debug_check)
                            {
                                Epic.EnterpriseMonitoring.ApplicationData.Context logContext = new Epic.EnterpriseMonitoring.ApplicationData.Context();
                                logContext.Name = sourceName;
                                // The entry time is converted to UTC before formatting.
                                logContext.AddAttribute("InstantLogged", entry.TimeGenerated.ToUniversalTime().ToStringEx(ValueLocation.artificial));
                                logContext.AddAttribute("EventData", entry.Message);
                                result.PayLoad.Entries.Add(new Epic.EnterpriseMonitoring.ApplicationData.Entry()
                                {
                                    EntryType = "EventLogDetails",
                                    Contexts = new List<Context>() { logContext }
                                });
                            }
                        }
                    }

                    // Both counts are always written, zero included, so every successful result
                    // carries ErrorCount and WarningCount for the source.
                    result.PayLoad.AddAttribute("EventLogCounts", sourceName, "ErrorCount", errorCount.ToStringEx(ValueLocation.artificial));
                    result.PayLoad.AddAttribute("EventLogCounts", sourceName, "WarningCount", warningCount.ToStringEx(ValueLocation.artificial));

                    // With warnings alone the result keeps the status a new ResultFromCheck starts
                    // with. For errorCount 1 the text reads "... logged '1' error to the event log
                    // today."; for 3 it uses "errors".
                    if (errorCount > 0)
                    {
                        result.Status = CheckStatus.error;
                        result.AddlInfo = String.Format("'{0}' service has logged '{1}' error{2} to the event log today.",
                                                        sourceName,
                                                        errorCount,
                                                        errorCount == 1 ? "" : "s");
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as an unreadable log, becomes exception status with all nested
                // messages joined by semicolons; any counts already added to the payload stay in
                // it.
                result.Status = CheckStatus.exception;
                result.AddlInfo = e.GetAllExceptionMessages(";");
            }
            return result;
        }

        /// <summary>
        /// Called by EventLog for each new entry in the Application log once raising events is on.
        /// It ignores sources no check has scanned yet, empties a source's cached list when the new
        /// entry's date differs from the remembered day, and then appends the entry only if it is a
        /// warning or error.
        /// </summary>
        private static void Log_EntryWritten(object sender, EntryWrittenEventArgs e)
        {
            lock (_lockEntries)
            {
                // A source appears in _entries only after DoEventLogCheck has added it, and that
                // call sets _activeDay under the same lock, so the indexer on the later line finds
                // the key.
                if (!_entries.ContainsKey(e.Entry.Source)) return;

                DateTime remember;
                if (_activeDay.TryGetValue(e.Entry.Source, out remember))
                {
                    // Day rollover: if the remembered entry was at 23:50 yesterday and this one is
                    // at 00:05 today, the list is emptied before the new entry is considered. When
                    // the remembered value is MinValue, any real entry's date differs, so the list
                    // is emptied too; this happens even for information entries, which are then
                    // not added.
                    if (e.Entry.TimeGenerated.Date != remember.Date) _entries[e.Entry.Source].Clear();
                }

                if (e.Entry.EntryType == EventLogEntryType.Warning || e.Entry.EntryType == EventLogEntryType.Error)
                {
                    _entries[e.Entry.Source].Add(e.Entry);
                    // Keeps _activeDay at the newest warning or error seen, so the next rollover
                    // test compares against the latest day.
                    if (_activeDay[e.Entry.Source] <= e.Entry.TimeGenerated) _activeDay[e.Entry.Source] = e.Entry.TimeGenerated;
                }
            }
        }

        #endregion //Implement_EventLogCheck

        #region Implement_VerifyTimeStampCheck
        /// <summary>
        /// Passes when the stored timestamp for keyName plus numOfSeconds plus bufferInSeconds is
        /// not earlier than the database's current UTC time. Example: a stored 10:00:00 with 60
        /// seconds and a 30-second buffer passes until 10:01:30 database time and fails after that.
        /// The failure message names only numOfSeconds, not the buffer.
        /// </summary>
        public static ResultFromCheck VerifyTimeStamp(string keyName, int numOfSeconds, int bufferInSeconds)
        {
            ResultFromCheck result = new ResultFromCheck();

            TimeStampRow timeStampRow = MiscTableDAC.GetInstance().SelectTimeStamp(keyName);
            if (timeStampRow != null)
            {
                DateTime timeStamp = timeStampRow.TimeStamp;
                // The current time comes from Database.GetUtcNow, so both sides of the comparison
                // come from the database rather than this machine's clock.
                if (timeStamp.AddSeconds(numOfSeconds + bufferInSeconds) >= Database.GetInstance().GetUtcNow())
                {
                    result.Status = CheckStatus.ok;
                }
                else
                {
                    result.Status = CheckStatus.error;
                    // The last update time is shown converted to local time and formatted with the
                    // current culture.
                    result.AddlInfo = string.Format("Timestamp '{0}' is more than {1} seconds old. Last updated at '{2}'", keyName, numOfSeconds.ToString(CultureInfo.InvariantCulture), timeStampRow.TimeStamp.ToLocalTime().ToString());
                }
            }
            else
            {
                // A missing row is reported as error, not as exception.
                result.Status = CheckStatus.error;
                result.AddlInfo = string.Format("Cannot find the timestamp '{0}'", keyName);
            }

            return result;
        }

        #endregion //Implement_VerifyTimeStampCheck

        #region Implement_ConfigurationCheck
        /// <summary>
        /// Overload for callers that only need the enabled flag; the setting value is discarded.
        /// </summary>
        public static bool IsCheckEnabled(Configuration config, string settingName)
        {
            string ignoreStr;
            return IsCheckEnabled(config, settingName, out ignoreStr);
        }

        /// <summary>
        /// Returns false only when a key "ConfigCheck-" plus settingName exists and parses as
        /// false. A missing key, "true" or unparsable text leaves the check enabled. Example:
        /// settingName "MaxThreads" with ConfigCheck-MaxThreads set to "False" returns false and
        /// leaves settingValue empty. A null configuration throws instead of returning.
        /// </summary>
        public static bool IsCheckEnabled(Configuration config, string settingName, out string settingValue)
        {
            settingValue = String.Empty;
            if (config != null)
            {
                // If key exists but is not set to true, then return false.
                bool value;
                // bool.TryParse accepts only true or false text, in any case and with surrounding
                // whitespace; values such as "0" or "no" do not parse and so do not disable the
                // check.
                if (config.AppSettings.Settings.AllKeys.Contains("ConfigCheck-" + settingName) &&
                    bool.TryParse(config.AppSettings.Settings["ConfigCheck-" + settingName].Value, out value) &&
                    !value)
                {
                    return false;
                }
                // The Settings indexer gives null for a missing key, which leaves settingValue as
                // the empty string.
                if (config.AppSettings.Settings[settingName] != null)
                {
                    settingValue = config.AppSettings.Settings[settingName].Value;
                }
                return true;
            }

            throw new Exception("Configuration is not available.");
        }

        /// <summary>
        /// Always merges status into result. An entry is added to chkAddlInfo only when
        /// settingName, errorMessage and the location string are all non-empty, which is why the ok
        /// paths below pass three empty strings.
        /// </summary>
        public static void SetStatus(CheckStatus status, string settingName, string errorMessage, string whereToFix, ResultFromCheck result, AddlInfoList<ConfigCheckAddlInfo> chkAddlInfo)
        {
            SetStatus(status, result);
            if (!String.IsNullOrEmpty(settingName) && !String.IsNullOrEmpty(errorMessage) && !String.IsNullOrEmpty(whereToFix))
            {
                chkAddlInfo.AddItem(new ConfigCheckAddlInfo()
                {
                    SettingName = settingName,
                    ErrorMessage = errorMessage,
                    WhereToFix = whereToFix
                });
            }
        }

        /// <summary>
        /// Compares the setting text with idealValue, ignoring case under the invariant culture.
        /// Only Equal and NotEqual are handled; any other relation throws inside the try and is
        /// recorded as exception status for settingName. Every outcome goes through SetStatus, so
        /// an ok never lowers an earlier failure in the same result.
        /// </summary>
        public static void CompareStringValues(string idealValue, string settingValue, Relation relation, string whereToChange, string settingName, ResultFromCheck result, AddlInfoList<ConfigCheckAddlInfo> chkAddlInfo)
        {
            try
            {
                switch (relation)
                {
                    case Relation.Equal:
                        // String.Equals treats two nulls as equal, while null and empty differ.
                        if (String.Equals(settingValue, idealValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                        }
                        else
                        {
                            SetStatus(CheckStatus.error, settingName, String.Format("Should equal '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                        }
                        break;
                    case Relation.NotEqual:
                        if (!String.Equals(settingValue, idealValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                        }
                        else
                        {
                            // An empty or null ideal value shows as blank in the message, giving
                            // "Should not equal 'blank'".
                            SetStatus(CheckStatus.error, settingName, String.Format("Should not equal '{0}'", String.IsNullOrEmpty(idealValue) ? "blank" : idealValue), whereToChange, result, chkAddlInfo);
                        }
                        break;
                    default:
                        throw new Exception();
                }
            }
            catch (Exception e)
            {
                // The exception path adds its own entry with constant advice text in place of the
                // caller's whereToChange.
                SetStatus(CheckStatus.exception, settingName, e.GetAllExceptionMessages(";"), "Contact your Epic representative for assistance.", result, chkAddlInfo);
            }
        }

        /// <summary>
        /// Reads the setting through IsCheckEnabled and, when the check is enabled, compares it
        /// with CompareStringValues; a missing setting arrives as the empty string. A disabled
        /// check returns without touching result or chkAddlInfo. A null config throws in
        /// IsCheckEnabled and is recorded here as exception status.
        /// </summary>
        public static void CompareStringAppSettingValues(string idealValue, Relation relation, string whereToChange, string settingName, ResultFromCheck result, Configuration config, AddlInfoList<ConfigCheckAddlInfo> chkAddlInfo)
        {
            try
            {
                string settingValue;
                if (!IsCheckEnabled(config, settingName, out settingValue)) return;
                CompareStringValues(idealValue, settingValue, relation, whereToChange, settingName, result, chkAddlInfo);
            }
            catch (Exception e)
            {
                SetStatus(CheckStatus.exception, settingName, e.GetAllExceptionMessages(";"), "Contact your Epic representative for assistance.", result, chkAddlInfo);
            }
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Number, which allows surrounding
        /// whitespace, a sign, a period as decimal point and commas as group separators, so
        /// "1,000.5" becomes 1000.5. Text that does not parse, an empty or missing setting
        /// included, is recorded as an error asking for a numeric value. Comparisons use exact
        /// float equality, so Equal and NotEqual depend on the parsed value matching idealValue
        /// exactly.
        /// </summary>
        public static void CompareFloatValues(float idealValue, string settingValue, Relation relation, string whereToChange, string settingName, ResultFromCheck result, AddlInfoList<ConfigCheckAddlInfo> chkAddlInfo)
        {
            try
            {
                float value;
                if (float.TryParse(settingValue, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                {
                    switch (relation)
                    {
                        case Relation.Equal:
                            if (value == idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                // idealValue is inserted with the current culture's number
                                // formatting, although the setting itself was parsed with the
                                // invariant culture.
                                SetStatus(CheckStatus.error, settingName, String.Format("Should equal '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.GreaterThan:
                            if (value > idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should be greater than '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.GreaterThanOrEqual:
                            if (value >= idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should be at least '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.LessThan:
                            if (value < idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should be less than '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.LessThanOrEqual:
                            if (value <= idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should be at most '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.NotEqual:
                            if (value != idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should not equal '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        default:
                            // Relations other than the six above land here and are recorded as
                            // exception status by the catch below.
                            throw new Exception();
                    }
                }
                else
                {
                    // A parse failure is an error, not an exception, and carries constant advice
                    // text instead of whereToChange.
                    SetStatus(CheckStatus.error, settingName, "Should be a numeric value", "Contact your Epic representative for assistance.", result, chkAddlInfo);
                }
            }
            catch (Exception e)
            {
                SetStatus(CheckStatus.exception, settingName, e.GetAllExceptionMessages(";"), "Contact your Epic representative for assistance.", result, chkAddlInfo);
            }
        }

        /// <summary>
        /// Same enable-then-compare sequence as CompareStringAppSettingValues, for float settings.
        /// </summary>
        public static void CompareFloatAppSettingValues(float idealValue, Relation relation, string whereToChange, string settingName, ResultFromCheck result, Configuration config, AddlInfoList<ConfigCheckAddlInfo> chkAddlInfo)
        {
            try
            {
                string settingValue;
                if (!IsCheckEnabled(config, settingName, out settingValue)) return;
                CompareFloatValues(idealValue, settingValue, relation, whereToChange, settingName, result, chkAddlInfo);
            }
            catch (Exception e)
            {
                SetStatus(CheckStatus.exception, settingName, e.GetAllExceptionMessages(";"), "Contact your Epic representative for assistance.", result, chkAddlInfo);
            }
        }

        /// <summary>
        /// Integer form of the same six relations. int.TryParse here uses the current culture and
        /// the default integer style, so "1,000" or "12.0" fail and are recorded as "Should be an
        /// integer"; surrounding whitespace and a leading sign are accepted. Example: with
        /// idealValue 5 and LessThanOrEqual, "5" passes and "6" records "Should be at most '5'".
        /// </summary>
        public static void CompareIntegerValues(int idealValue, string settingValue, Relation relation, string whereToChange, string settingName, ResultFromCheck result, AddlInfoList<ConfigCheckAddlInfo> chkAddlInfo)
        {
            try
            {
                int value;
                if (int.TryParse(settingValue, out value))
                {
                    switch (relation)
                    {
                        case Relation.Equal:
                            if (value == idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should equal '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.GreaterThan:
                            if (value > idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should be greater than '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.GreaterThanOrEqual:
                            if (value >= idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should be at least '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.LessThan:
                            if (value < idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should be less than '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.LessThanOrEqual:
                            if (value <= idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should be at most '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        case Relation.NotEqual:
                            if (value != idealValue)
                            {
                                SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                            }
                            else
                            {
                                SetStatus(CheckStatus.error, settingName, String.Format("Should not equal '{0}'", idealValue), whereToChange, result, chkAddlInfo);
                            }
                            break;
                        default:
                            throw new Exception();
                    }
                }
                else
                {
                    SetStatus(CheckStatus.error, settingName, "Should be an integer", "Contact your Epic representative for assistance.", result, chkAddlInfo);
                }
            }
            catch (Exception e)
            {
                SetStatus(CheckStatus.exception, settingName, e.GetAllExceptionMessages(";"), "Contact your Epic representative for assistance.", result, chkAddlInfo);
            }
        }

        /// <summary>
        /// Same enable-then-compare sequence for integer settings.
        /// </summary>
        public static void CompareIntegerAppSettingValues(int idealValue, Relation relation, string whereToChange, string settingName, ResultFromCheck result, Configuration config, AddlInfoList<ConfigCheckAddlInfo> chkAddlInfo)
        {
            try
            {
                string settingValue;
                if (!IsCheckEnabled(config, settingName, out settingValue)) return;
                CompareIntegerValues(idealValue, settingValue, relation, whereToChange, settingName, result, chkAddlInfo);
            }
            catch (Exception e)
            {
                SetStatus(CheckStatus.exception, settingName, e.GetAllExceptionMessages(";"), "Contact your Epic representative for assistance.", result, chkAddlInfo);
            }
        }

        /// <summary>
        /// Validity is decided by CommonUtilities.IsValidRegex: a false result is an error, and an
        /// exception from it becomes exception status. The value is used as given, without
        /// consulting IsCheckEnabled.
        /// </summary>
        public static void CheckAppSettingValidRegex(string settingValue, string settingName, ResultFromCheck result, AddlInfoList<ConfigCheckAddlInfo> chkAddlInfo)
        {
            try
            {
                if (CommonUtilities.IsValidRegex(settingValue))
                {
                    SetStatus(CheckStatus.ok, String.Empty, String.Empty, String.Empty, result, chkAddlInfo);
                }
                else
                {
                    SetStatus(CheckStatus.error, settingName, "Should be a valid regular expression", "Contact your Epic representative for assistance.", result, chkAddlInfo);
                }
            }
            catch (Exception e)
            {
                SetStatus(CheckStatus.exception, settingName, e.GetAllExceptionMessages(";"), "Contact your Epic representative for assistance.", result, chkAddlInfo);
            }
        }

        /// <summary>
        /// Asks the data filer at dataFilerUrl to Ping and treats a null or empty reply as success;
        /// any other reply is the failure text. Status is raised with the same larger-value rule as
        /// SetStatus, and each failure appends one AddlInfo message. An exception during Ping is
        /// recorded as error status, not exception.
        /// </summary>
        public static void DoPing(string dataFilerUrl, ResultFromCheck chkResult, AddlInfoList<AddlInfo> infoList)
        {
            IDataFilerAmbassadorFactory factory = new DataFilerAmbassadorFactory();
            // The ambassador is created before the try, so an exception from the factory reaches
            // the caller instead of being recorded in chkResult.
            var ambassador = factory.CreateAmbassador(dataFilerUrl);
            try
            {
                var pingResult = ambassador.Ping();
                if (string.IsNullOrEmpty(pingResult))
                {
                    chkResult.Status = (CheckStatus)Math.Max((int)CheckStatus.ok, (int)chkResult.Status);
                }
                else
                {
                    chkResult.Status = (CheckStatus)Math.Max((int)CheckStatus.error, (int)chkResult.Status);
                    infoList.AddItem(new AddlInfo()
                    {
                        Message = string.Format("Ping to Url '{0}' failed. Result: {1}", dataFilerUrl, pingResult)
                    });
                }
            }
            catch (Exception e)
            {
                chkResult.Status = (CheckStatus)Math.Max((int)CheckStatus.error, (int)chkResult.Status);
                infoList.AddItem(new AddlInfo()
                {
                    Message = string.Format("Unable to initiate Ping. Either the service is not responding or the URL is invalid. URL: {0}. Errors: {1}", dataFilerUrl, e.GetAllExceptionMessages(";"))
                });
            }
        }

        /// <summary>
        /// Runs the plain DoPing into a private list and, if that added any message, wraps the
        /// serialized list as a single ConfigCheckAddlInfo under settingName. chkResult is updated
        /// directly by the inner call, so a successful ping adds nothing to addlInfo.
        /// </summary>
        public static void DoPing(string dataFilerUrl, ResultFromCheck chkResult, AddlInfoList<ConfigCheckAddlInfo> addlInfo, string whereToFix, string settingName)
        {
            AddlInfoList<AddlInfo> chkAddlInfo = new AddlInfoList<AddlInfo>();
            DoPing(dataFilerUrl, chkResult, chkAddlInfo);
            if (chkAddlInfo.Items.Count > 0)
            {
                addlInfo.AddItem(new ConfigCheckAddlInfo()
                {
                    SettingName = settingName,
                    ErrorMessage = chkAddlInfo.Serialize(),
                    WhereToFix = whereToFix
                });
            }
        }

        #endregion //Implement_ConfigurationCheck

        #region Implement_ConnectivityChecks

        /// <summary>
        /// Returns true when an IPv4 TCP connection to hostName:port succeeds; every exception,
        /// such as a refused connection or a name that cannot be resolved, yields false. Connect
        /// blocks until it succeeds or fails, and the socket is disposed on every path.
        /// </summary>
        public static bool PingPort(string hostName, int port)
        {
            try
            {
                // InterNetwork limits the attempt to the host's IPv4 addresses.
                using (Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    client.Connect(hostName, port);
                    if (client.Connected)
                    {
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Builds a connectivity result for the check-service host of callerRef and may return
        /// null. That happens when the resource or its host is not in the cache, when the same
        /// HTTPS error is already in PreviousResult, or when pull is disabled and an earlier
        /// non-ok, non-inconclusive result unrelated to HTTPS already stands. Callers treat null as
        /// nothing new to report. The HTTPS requirement is tested first, so it is reported even
        /// when pull is disabled.
        /// </summary>
        public static ResultFromCheck CanConnectToServiceHost(CheckCaller callerRef)
        {
            ResultFromCheck result = null;
            try
            {
                if (callerRef == null)
                {
                    // Thrown inside the outer try, so a null caller produces an exception status
                    // rather than propagating.
                    throw new Exception("Cannot test connectivity without host details.");
                }

                HostRow host = null;
                // Get host info for check to get port info from
                ResourceRow res;
                if (ResourceCacheAccessor.TryBy(callerRef.ResID, out res))
                {
                    // The host comes from the resource's own HostRow, or from the HostRow of its
                    // host parent when the resource has none; if neither exists, host stays null
                    // and the method returns null.
                    host = res.HostRow ?? ResourceCacheAccessor.HostParentRow(res)?.HostRow;
                }

                // Try connecting to host over pull listener port if it is configured
                if (host != null)
                {
                    try
                    {
                        ResultFromCheck prevResult = callerRef.PreviousResult;
                        // Applies only when a pull listener port is set, the host does not use
                        // HTTPS for pull, and the client is required to use HTTPS.
                        if (host.PullListenerPort > 0 && !host.PullHttps && HICheckCommon.HICheckServiceClientRequireHttps)
                        {
                            // Pull is not HTTPS and System Pulse is configured to require communications from the check service via HTTPS
                            CheckStatus status = CheckStatus.error;
                            string msg = "System Pulse is configured to require HTTPS communication to Check Service hosts.";
                            if (host.PullEnabled)
                            {
                                // The network identifier is appended in parentheses only when it
                                // differs from HostName ignoring case, as in "on hostA
                                // (hostA-net)".
                                msg += $" The Check Service host on {callerRef.HostName}{(callerRef.HostNetworkIdentifier.Equals(callerRef.HostName, StringComparison.CurrentCultureIgnoreCase) ? "" : " (" + callerRef.HostNetworkIdentifier + ")")} is running, but available via HTTP only.";
                            }
                            else
                            {
                                msg += $" The Check Service host on {callerRef.HostName}{(callerRef.HostNetworkIdentifier.Equals(callerRef.HostName, StringComparison.CurrentCultureIgnoreCase) ? "" : " (" + callerRef.HostNetworkIdentifier + ")")} is configured for HTTP only.";
                            }
                            // When this test fails, result stays null and the method returns null
                            // for this call.
                            if (prevResult == null || prevResult.Status != status || prevResult.AddlInfo != msg)
                            {
                                // if result differs from prev result, report as error
                                // if result is same status but diff msg then we had an status change, so report diff
                                result = new ResultFromCheck()
                                {
                                    Status = status,
                                    AddlInfo = msg
                                };
                            }
                            // else if result is same as we already reported, do not send it again.
                        }
                        else if (!host.PullEnabled &&
                            prevResult != null && prevResult.Status != CheckStatus.ok && prevResult.Status != CheckStatus.inconclusive &&
                            !prevResult.AddlInfo.Contains("System Pulse is configured to require HTTPS communication to Check Service hosts."))
                        {
                            // Pull is not enabled, and we have a previous not ok status not tied to HTTPS configuration, so we don't need to report again until status is valid
                        }
                        else if (host.PullListenerPort > 0)
                        {
                            // Reached with a positive port when no earlier branch applied. The TCP
                            // test runs first, so a closed port gets a plain socket message
                            // instead of a service error.
                            int port = host.PullListenerPort;
                            // The connection goes to HostNetworkIdentifier, while the messages
                            // name HostName.
                            if (PingPort(callerRef.HostNetworkIdentifier, port))
                            {
                                result = new ResultFromCheck();
                                // The service ping passes an empty application name and the host's
                                // own HTTPS flag; on failure detailMessage names the step that
                                // failed.
                                if (HIChkServiceHostConnectivity(callerRef.HostNetworkIdentifier, callerRef.Instance, string.Empty, port, host.PullHttps, out string detailMessage))
                                {
                                    result.Status = CheckStatus.ok;
                                }
                                else
                                {
                                    result.Status = CheckStatus.error;
                                    result.AddlInfo = detailMessage;
                                }
                            }
                            else
                            {
                                result = new ResultFromCheck()
                                {
                                    Status = CheckStatus.error,
                                    AddlInfo = $"System Pulse can not open a TCP socket to {callerRef.HostName}:{port.ToString(CultureInfo.InvariantCulture)}."
                                };
                            }
                        }
                        else
                        {
                            // Reached when the host has no positive pull listener port and no
                            // earlier branch applied.
                            result = new ResultFromCheck()
                            {
                                Status = CheckStatus.error,
                                AddlInfo = $"No active listeners registered for host {callerRef.HostName}{(callerRef.HostNetworkIdentifier.Equals(callerRef.HostName, StringComparison.CurrentCultureIgnoreCase) ? "" : " (" + callerRef.HostNetworkIdentifier + ")")}"
                            };
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures inside host handling join nested messages with "; ", while the
                        // outer catch below joins them with ";".
                        result = new ResultFromCheck()
                        {
                            Status = CheckStatus.exception,
                            AddlInfo = e.GetAllExceptionMessages("; ")
                        };
                    }
                }
            }
            catch (Exception e)
            {
                result = new ResultFromCheck()
                {
                    Status = CheckStatus.exception,
                    AddlInfo = e.GetAllExceptionMessages(";")
                };
            }
            return result;
        }

        #endregion //Implement_ConnectivityChecks

        #region Implement_Helpers
        /// <summary>
        /// Reads the latest values of attributes 11900 and 11901 for resId and returns false as
        /// soon as one row rules the checks out; with no such rows or no match it returns true. An
        /// 11901 value starting with the literal prefix below stops them, as does an 11900 value
        /// whose text before the first period is an integer of at least 96. Example: "97.3" gives
        /// 97 and returns false, "95.1" gives 95 and continues, and "100" has no period and is
        /// skipped.
        /// </summary>
        public static bool ShouldWDPRemoteChecksRun(int resId)
        {
            foreach (LatestValuesDS.LatestValueRow row in LogDataDAC.GetInstance().GetLatestValues(resId, new[] { 11900, 11901 }).Rows)
            {
                // StartsWith with a string argument is case-sensitive and uses the current
                // culture.
                if (row.AttrID == 11901 && row.Value.StartsWith("Epic"))
                {
                    return false;
                }
                else if ((row.AttrID == 11900) && (row.Value.Contains(".")))
                {
                    // Only the text before the first period is kept; if it is not numeric,
                    // TryParse fails and the row is ignored.
                    string compare = row.Value.Split('.')[0];
                    int value;
                    if (int.TryParse(compare, out value) && value >= 96)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion //Implement_Helpers

        #region Implement_FilingStats
        /// <summary>
        /// Takes the filer's current statistics and the instant its counters restarted, clears the
        /// statistics, and turns what was taken into per-minute rates. Both values are read before
        /// ClearFilingStats, so the payload reflects the state just before clearing.
        /// </summary>
        public static EntryList GetFilingStats(LevelOfDetail level)
        {
            var stats = Epic.EnterpriseMonitoring.ApplicationLogic.DataFiler.GetFilingStats(level);
            var prevInstant = Epic.EnterpriseMonitoring.ApplicationLogic.DataFiler.InstCounterRestarted;
            Epic.EnterpriseMonitoring.ApplicationLogic.DataFiler.ClearFilingStats();
            return GetPayloadFromFilingStats(stats, prevInstant);
        }

        /// <summary>
        /// For each key with a non-empty list, divides items 0 and 1 by the minutes between
        /// prevInstant and the current UTC time, and divides item 2 by 1000, each rounded to two
        /// places. Example: 300 at index 0 over 2.5 minutes gives 120, and 4500 at index 2 gives
        /// 4.5. Keys with a null or empty list add nothing, and null or empty stats give an empty
        /// payload.
        /// </summary>
        public static EntryList GetPayloadFromFilingStats(Dictionary<string, List<int>> stats, DateTime prevInstant)
        {
            var payload = new EntryList();
            if (stats != null && stats.Count > 0)
            {
                foreach (var stat in stats)
                {
                    // Read inside the loop, so each key gets its own elapsed time, slightly longer
                    // for later keys.
                    DateTime currInstant = DateTime.UtcNow;
                    if (stat.Value != null && stat.Value.Count > 0 && prevInstant != currInstant)
                    {
                        double durationInMinutes = currInstant.Subtract(prevInstant).TotalMinutes;
                        // A prevInstant equal to or later than now gives zero or negative minutes,
                        // and the key is skipped.
                        if (durationInMinutes > 0)
                        {
                            double numOfLogsFiled = Math.Round((double.Parse(stat.Value[0].ToString())) / durationInMinutes, 2);
                            double numOfAVsFiled = Math.Round((double.Parse(stat.Value[1].ToString())) / durationInMinutes, 2);
                            double totalDuration = Math.Round(stat.Value[2] / 1000d, 2);
                            // Writes three attributes per key under the FilingStats entry type,
                            // formatted as natural values.
                            payload.AddAttribute(FilingStatsLogType, stat.Key, "NumOfLogsFiled/min", numOfLogsFiled.ToStringEx(ValueLocation.natural));
                            payload.AddAttribute(FilingStatsLogType, stat.Key, "NumOfAVsFiled/min", numOfAVsFiled.ToStringEx(ValueLocation.natural));
                            payload.AddAttribute(FilingStatsLogType, stat.Key, "Duration", totalDuration.ToStringEx(ValueLocation.natural));
                        }
                    }
                }
            }

            return payload;
        }
        #endregion //Implement_FilingStats

        #region Hi_Check_Service_connectivity

        /// <summary>
        /// Helper method to validate the Check Service host's connectivity
        /// </summary>
        /// <param name="hostName">Host name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="application">Application name</param>
        /// <param name="port">Port the Check Service host is listening on</param>
        /// <param name="useHttps">Is the Check Service host using HTTPS?</param>
        /// <returns>true if Ping results are True; otherwise returns false</returns>
        public static bool HIChkServiceHostConnectivity(string hostName, string instance, string application, int port, bool useHttps)
        {
            // Passes an empty domain name, which leaves the FQDN part out of the messages.
            return HIChkServiceHostConnectivity(String.Empty, hostName, instance, application, port, useHttps);
        }

        /// <summary>
        /// Helper method to validate the Check Service host's connectivity including a supplemental fully qualified domain name
        /// </summary>
        /// <param name="fullyQualifiedDomainName">Additional Fully qualified domain name to connect to</param>
        /// <param name="hostName">Host name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="application">Application name</param>
        /// <param name="port">Port the Check Service host is listening on</param>
        /// <param name="useHttps">Is the Check Service host using HTTPS?</param>
        /// <returns>true if Ping results are True; otherwise returns false</returns>
        public static bool HIChkServiceHostConnectivity(string fullyQualifiedDomainName, string hostName, string instance, string application, int port, bool useHttps)
        {
            // Discards the message and returns only the outcome.
            return HIChkServiceHostConnectivity(fullyQualifiedDomainName, hostName, instance, application, port, useHttps, out _);
        }

        /// <summary>
        /// Helper method to validate the Check Service host's connectivity
        /// </summary>
        /// <param name="hostName">Host name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="application">Application name</param>
        /// <param name="port">Port the Check Service host is listening on</param>
        /// <param name="useHttps">Is the Check Service host using HTTPS?</param>
        /// <param name="errorMessage">A message about the result</param>
        /// <returns>true if Ping results are True; otherwise returns false</returns>
        public static bool HIChkServiceHostConnectivity(string hostName, string instance, string application, int port, bool useHttps, out string errorMessage)
        {
            // Same as the full form with no domain name.
            return HIChkServiceHostConnectivity(String.Empty, hostName, instance, application, port, useHttps, out errorMessage);
        }

        /// <summary>
        /// Helper method to validate the Check Service host's connectivity including a supplemental fully qualified domain name
        /// </summary>
        /// <param name="fullyQualifiedDomainName">Additional Fully qualified domain name to connect to</param>
        /// <param name="hostName">Host name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="application">Application name</param>
        /// <param name="port">Port the Check Service host is listening on</param>
        /// <param name="useHttps">Is the Check Service host using HTTPS?</param>
        /// <param name="errorMessage">A message about the result</param>
        /// <returns>true if Ping results are True; otherwise returns false</returns>
        public static bool HIChkServiceHostConnectivity(string fullyQualifiedDomainName, string hostName, string instance, string application, int port, bool useHttps, out string errorMessage)
        {
            // errorMessage is overwritten before each step to describe that step, so when a step
            // throws, the catch below appends to the message for the step that failed. Example: if
            // building the client throws, the message starts "Error creating Check Service client
            // for ..." and continues with any hints and the exception details.
            errorMessage = string.Empty;
            try
            {
                // The domain name appears only in the first step's message.
                string fqdn = !String.IsNullOrWhiteSpace(fullyQualifiedDomainName) ? " (FQDN: " + fullyQualifiedDomainName + ")" : String.Empty;

                errorMessage = $"Error building check service URL for hostname {hostName}{fqdn}, instance {instance}, application {application}, on port {port}. ";
                var hiCheckServiceAddress = HICheckCommon.BuildHICheckServiceUrl(hostName, instance, application, port, useHttps);

                // When HTTPS is required but not used, the method returns false without opening
                // any connection; the message names the URL built above.
                if (!useHttps && HICheckCommon.HICheckServiceClientRequireHttps)
                {
                    // if configured to require https communications and we don't have https, stop here before trying to connect
                    errorMessage = $"System Pulse is configured to require HTTPS communication to Check Service hosts. Configure the Check Service host at {hiCheckServiceAddress} for HTTPS to enable remote check execution.";
                    return false;
                }

                errorMessage = $"Error creating Check Service client for {hiCheckServiceAddress}.";
                // The binding is obtained from HICheckCommon for this address.
                var service = new HICheckServiceClient(HICheckCommon.GetBasicHttpBinding(hiCheckServiceAddress), new EndpointAddress(hiCheckServiceAddress));

                errorMessage = $"Check Service host {hiCheckServiceAddress} cannot be reached.";
                bool result;
                // Abort runs in the finally after every ping, successful or not, so the client is
                // torn down without a graceful close.
                try
                {
                    result = service.Ping();
                }
                finally
                {
                    (service as ICommunicationObject)?.Abort();
                }

                // Cleared on every completed ping, so a ping that returns false comes back with an
                // empty message.
                errorMessage = String.Empty;
                return result;
            }
            catch (Exception exp)
            {
                // Messages of the exception and its inner exceptions are joined with spaces and
                // matched by substring to add hints, so the hints depend on the exact wording of
                // those messages.
                string exceptionMessages = $"Exception Details: {exp.GetAllExceptionMessages(" ")}";

                // Check for known HTTP.SYS Errors when not using BasicHttpBinding
                if (exceptionMessages.Contains("There was no endpoint listening at"))
                {
                    errorMessage += " Check event logs to ensure the Check Service host was opened successfully and ensure firewall settings permit external communication to the Check Service.";
                }
                // Certificate hints are added only for HTTPS attempts.
                if (useHttps)
                {
                    if (exceptionMessages.Contains("server certificate is not configured properly with HTTP.SYS"))
                    {
                        errorMessage += " Ensure that the server certificate is bound to the destination port.";
                    }
                    if (exceptionMessages.Contains("Could not establish trust relationship for the SSL/TLS secure channel"))
                    {
                        errorMessage += " Ensure that the server certificate is trusted by System Pulse and is not expired: The URL authority must match the certificate 'common name' and the issuing certificate authority must be trusted by the System Pulse server.";
                    }
                }

                // The full exception details always end the message, after the step text and any
                // hints.
                errorMessage += " " + exceptionMessages;
            }
            // Reached only from the catch; every completed ping returns earlier.
            return false;
        }

        /// <summary>
        /// Helper method to validate the Check Service host's connectivity
        /// </summary>
        /// <param name="fullyQualifiedDomainName">Additional Fully qualified domain name to connect to</param>
        /// <param name="hostName">Host name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="application">Application name</param>
        /// <param name="port">Port the Check Service host is listening on</param>
        /// <param name="useHttps">Is the Check Service host using HTTPS?</param>
        /// <returns>Returns error message with details about the result.</returns>
        public static string HIChkServiceHostConnectivityDetails(string fullyQualifiedDomainName, string hostName, string instance, string application, int port, bool useHttps)
        {
            // The boolean outcome is dropped: an empty string comes back both for a successful
            // ping and for a ping that returned false, while failures return the step message with
            // details.
            HIChkServiceHostConnectivity(fullyQualifiedDomainName, hostName, instance, application, port, useHttps, out string detailMessage);
            return detailMessage;
        }

        #endregion Hi_Check_Service_connectivity
    }
}
