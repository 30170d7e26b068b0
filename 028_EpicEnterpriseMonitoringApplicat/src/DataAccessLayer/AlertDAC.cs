using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>How a lock on an attribute's alert definitions is taken.</summary>
    public enum LockAcquisitionMode
    {
        /// <summary>Fails where another user or session holds the lock.</summary>
        Normal,

        /// <summary>Takes the lock over from whoever holds it.</summary>
        Force
    }

    /// <summary>
    /// Alert definitions (with their edit locks), current alerts with their logs and messages,
    /// and the severity codes.
    /// </summary>
    public class AlertDAC : DataAccessBase
    {
        private static readonly AlertDAC Instance = new AlertDAC();

        private static readonly string[] DefinitionTables = { "AlertAttribute", "AlertContext", "AlertTimeSlot", "AlertSeverity", "AlertUser" };

        private readonly object _lock = new object();
        private AlertDefinitionDS _alertDefinitionDS;
        private object _version;

        public static AlertDAC GetInstance() => Instance;

        public static AlertDAC GetNewInstanceWithTransaction(IsolationLevel isolationLevel)
        {
            var dac = new AlertDAC();
            dac.BeginTransaction(isolationLevel);
            return dac;
        }

        /// <summary>All alert definitions, kept until a change to them is stamped in the database (or EnsureCurrentDataset).</summary>
        public AlertDefinitionDS GetAlertDefinitionDS()
        {
            var version = SetVersion("AlertDefinitions");
            lock (_lock)
            {
                if (_alertDefinitionDS == null || !Equals(version, _version))
                {
                    _alertDefinitionDS = SelectDefinitions("TRUE");
                    _version = version;
                }
                return _alertDefinitionDS;
            }
        }

        public void EnsureCurrentDataset()
        {
            lock (_lock)
            {
                _alertDefinitionDS = null;
            }
        }

        /// <summary>The definitions of the attribute: those for the resource and those for no resource in particular.</summary>
        public AlertDefinitionDS SelectAlertDefinitions(int attrID, int resID)
        {
            return SelectDefinitions("a.attrid = @attrid AND (a.resid IS NULL OR a.resid = @resid OR @resid <= 0)", "@attrid", attrID, "@resid", resID);
        }

        private AlertDefinitionDS SelectDefinitions(string attributeFilter, params object[] parameters)
        {
            var ds = new AlertDefinitionDS { EnforceConstraints = false };
            Fill(ds.AlertAttribute, "SELECT a.*, t.name AS attrname, r.displayname AS resdisplayname FROM alertattributes a LEFT JOIN attributes t ON t.id = a.attrid " +
                                    "LEFT JOIN resources r ON r.id = a.resid WHERE " + attributeFilter + " ORDER BY a.alertattrid", parameters);
            var ids = ds.AlertAttribute.Select(a => a.AlertAttrID).ToArray();
            Fill(ds.AlertContext, "SELECT * FROM alertcontexts WHERE alertattrid = ANY(@ids) ORDER BY alertctxid", "@ids", ids);
            ids = ds.AlertContext.Select(c => c.AlertCtxID).ToArray();
            Fill(ds.AlertTimeSlot, "SELECT t.*, s.name AS timeslotname FROM alerttimeslots t LEFT JOIN timeslots s ON s.timeslotid = t.timeslotid WHERE t.alertctxid = ANY(@ids) ORDER BY t.alerttmstid", "@ids", ids);
            ids = ds.AlertTimeSlot.Select(t => t.AlertTmStID).ToArray();
            Fill(ds.AlertSeverity, "SELECT * FROM alertseverities WHERE alerttmstid = ANY(@ids) ORDER BY alertsvrid", "@ids", ids);
            ids = ds.AlertSeverity.Select(s => s.AlertSvrID).ToArray();
            Fill(ds.AlertUser, "SELECT u.*, g.groupname FROM alertusers u LEFT JOIN alertrecipientgroups g ON g.alertgroupid = u.alertgroupid WHERE u.alertsvrid = ANY(@ids) ORDER BY u.alertuserid", "@ids", ids);
            Fill(ds.AlertRecipientGroup, "SELECT * FROM alertrecipientgroups ORDER BY alertgroupid");
            Fill(ds.AlertRecipientGroupMembership, "SELECT * FROM alertrecipientgroupmembership ORDER BY alertgroupid, username");
            return ds;
        }

        /// <summary>
        /// Writes the changes of the data set: deletions children first, then additions and
        /// updates parents first; the new IDs go back into the data set (and on to the child rows).
        /// True where anything changed.
        /// </summary>
        public bool SaveAlertDefinitions(AlertDefinitionDS definitions)
        {
            return SaveChanges(definitions, DefinitionTables, (tableName, column) => Stored[tableName].Contains(column.ColumnName));
        }

        private static readonly Dictionary<string, string[]> Stored = new Dictionary<string, string[]>
        {
            { "AlertAttribute", new[] { "AttrID", "ResGroup", "ResID", "WhatToDo", "Disabled" } },
            { "AlertContext", new[] { "AlertAttrID", "Context", "ClassName", "Excluded", "IsRegex", "LineNumber", "Disabled" } },
            { "AlertTimeSlot", new[] { "AlertCtxID", "TimeSlotID", "LineNumber", "Disabled", "WhatToDo" } },
            { "AlertSeverity", new[] { "AlertTmStID", "SetName", "Severity", "Operator", "Threshold", "Extent", "Snooze" } },
            { "AlertUser", new[] { "AlertSvrID", "ContactMethod", "AlertGroupID", "Username", "EmailAddress", "Disabled" } },
        };

        /// <summary>The database table of a data set table.</summary>
        private static string DbTable(string tableName) => tableName == "AlertSeverity" ? "alertseverities" : tableName.ToLowerInvariant() + "s";

        /// <summary>
        /// Takes the edit lock on the attribute's definitions for the user and session; where
        /// another holds it, only Force takes it over, else an exception tells who holds it.
        /// </summary>
        public void AcquireAlertDefinitionLock(int attrID, string user, string session, LockAcquisitionMode mode)
        {
            var holder = Query("SELECT username, session FROM alertdefinitionlocks WHERE attrid = @attrid", "@attrid", attrID);
            if (holder.Rows.Count > 0)
            {
                var heldByCaller = string.Equals(holder.Rows[0]["username"] as string, user, StringComparison.OrdinalIgnoreCase) && (holder.Rows[0]["session"] as string) == session;
                if (!heldByCaller && mode != LockAcquisitionMode.Force)
                {
                    throw new AlertDefinitionLockedException(attrID, holder.Rows[0]["username"] as string);
                }
            }
            Execute("INSERT INTO alertdefinitionlocks (attrid, username, session, acquired) VALUES (@attrid, @user, @session, now() at time zone 'utc') " +
                    "ON CONFLICT (attrid) DO UPDATE SET username = EXCLUDED.username, session = EXCLUDED.session, acquired = EXCLUDED.acquired",
                "@attrid", attrID, "@user", user, "@session", session);
        }

        public void ReleaseAlertDefinitionLock(int attrID, string user, string session)
        {
            Execute("DELETE FROM alertdefinitionlocks WHERE attrid = @attrid AND lower(username) = lower(@user) AND session = @session",
                "@attrid", attrID, "@user", user, "@session", session);
        }

        public SeverityCodeDataTable GetSeverityCodes()
        {
            return Fill(new SeverityCodeDataTable(), "SELECT * FROM severitycodes ORDER BY severity");
        }

        /// <summary>The current alerts (and their logs) of the resource, log type and context.</summary>
        public AlertDS GetAlertData(int resID, int logTypeID, string context)
        {
            var ds = new AlertDS { EnforceConstraints = false };
            Fill(ds.CurrentAlert, "SELECT a.* FROM currentalerts a JOIN attributes t ON t.id = a.attrid WHERE a.resid = @resid AND t.logtypeid = @logtypeid AND coalesce(a.context, '') = coalesce(@context, '') ORDER BY a.currentalertid",
                "@resid", resID, "@logtypeid", logTypeID, "@context", context);
            Fill(ds.CurrentAlertLog, "SELECT * FROM currentalertlogs WHERE currentalertid = ANY(@ids) ORDER BY currentalertlogid", "@ids", ds.CurrentAlert.Select(a => a.CurrentAlertID).ToArray());
            return ds;
        }

        /// <summary>The current alert with that ID, its logs and messages.</summary>
        public AlertDS GetAlertData(int alertID)
        {
            var ds = new AlertDS { EnforceConstraints = false };
            Fill(ds.CurrentAlert, "SELECT * FROM currentalerts WHERE currentalertid = @id", "@id", alertID);
            Fill(ds.CurrentAlertLog, "SELECT * FROM currentalertlogs WHERE currentalertid = @id ORDER BY currentalertlogid", "@id", alertID);
            Fill(ds.AlertMessage, "SELECT * FROM alertmessages WHERE currentalertid = @id ORDER BY alertmessageid", "@id", alertID);
            return ds;
        }

        /// <summary>
        /// Writes the changes of the alert data set: new alerts get their IDs (and their logs and
        /// messages follow), changed alerts are updated, deleted logs removed.
        /// </summary>
        public void SaveAlertData(AlertDS alertData)
        {
            SaveChanges(alertData, new[] { "CurrentAlert", "CurrentAlertLog", "AlertMessage" }, (tableName, column) => column.Expression == string.Empty);
        }

        /// <summary>Copies the alert as it stands now into the alert history.</summary>
        public void ArchiveAlertData(AlertDS.CurrentAlertRow alert)
        {
            Execute("INSERT INTO alerthistory (currentalertid, resid, attrid, context, severity, setname, active, satisfiedsince, datetimealertsent, archived) " +
                    "VALUES (@id, @resid, @attrid, @context, @severity, @setname, @active, @since, @sent, now() at time zone 'utc')",
                "@id", alert.CurrentAlertID, "@resid", alert.ResID, "@attrid", alert.AttrID, "@context", alert.IsContextNull() ? null : alert.Context,
                "@severity", alert.Severity, "@setname", alert.IsSetNameNull() ? null : alert.SetName, "@active", alert.Active,
                "@since", alert.IsSatisfiedSinceNull() ? (object)null : alert.SatisfiedSince, "@sent", alert.IsDateTimeAlertSentNull() ? (object)null : alert.DateTimeAlertSent);
        }

        /// <summary>The current alert with its last satisfied time, as a table.</summary>
        public DataTable GetCurrentAlert(int alertID)
        {
            return Query("SELECT a.currentalertid AS \"CurrentAlertID\", a.resid AS \"ResID\", a.attrid AS \"AttrID\", a.context AS \"Context\", a.severity AS \"Severity\", " +
                         "a.trapissued AS \"TrapIssued\", a.datetimelastcheck AS \"DateTimeLastCheck\", " +
                         "coalesce((SELECT max(l.logtimestamp) FROM currentalertlogs l WHERE l.currentalertid = a.currentalertid AND l.satisfied), a.satisfiedsince) AS \"LastSatisfied\" " +
                         "FROM currentalerts a WHERE a.currentalertid = @id", "@id", alertID);
        }

        public void ResolveAlert(int alertID)
        {
            Execute("UPDATE currentalerts SET active = false, isworstactive = false, satisfiedsince = NULL WHERE currentalertid = @id", "@id", alertID);
        }

        /// <summary>True where the resource has an active or satisfied alert on the log type and context.</summary>
        public bool HasActiveOrSatisfiedAlert(int resID, int logTypeID, string context)
        {
            return Convert.ToInt64(Scalar("SELECT count(*) FROM currentalerts a JOIN attributes t ON t.id = a.attrid WHERE a.resid = @resid AND t.logtypeid = @logtypeid " +
                                          "AND coalesce(a.context, '') = coalesce(@context, '') AND (a.active OR a.satisfiedsince IS NOT NULL)",
                "@resid", resID, "@logtypeid", logTypeID, "@context", context)) > 0;
        }

        /// <summary>
        /// True where the time is newer than the latest record of the log type for the resource
        /// and context less the buffer (in minutes), so the record can still change alerts.
        /// </summary>
        public bool IsDateTimeNew(DateTime timeStamp, int resID, int logTypeID, string context, double bufferMinutes, bool isEvent)
        {
            var latest = Scalar("SELECT max(timestamp) FROM logs WHERE resid = @resid AND logtypeid = @logtypeid AND coalesce(context, '') = coalesce(@context, '')",
                "@resid", resID, "@logtypeid", logTypeID, "@context", context);
            return latest == null || timeStamp >= ((DateTime)latest).AddMinutes(-bufferMinutes);
        }

        /// <summary>The resource's active "no recent data" alerts of the log type; they are taken off the resource.</summary>
        public DataTable GetAndClearResourceDownAlerts(int resID, int logTypeID)
        {
            return Query("UPDATE currentalerts a SET satisfiedsince = NULL FROM attributes t WHERE t.id = a.attrid AND a.resid = @resid AND t.logtypeid = @logtypeid AND a.active " +
                         "RETURNING a.currentalertid AS \"CurrentAlertID\"", "@resid", resID, "@logtypeid", logTypeID);
        }

        /// <summary>The worst active alert severity of each resource and attribute asked for.</summary>
        public AlertDS.CurrentAlertSeverityDataTable GetCurrentAlertSeverities(int[] resIDs, int[] attrIDs)
        {
            return Fill(new AlertDS().CurrentAlertSeverity, "SELECT resid, attrid, max(severity) AS severity FROM currentalerts WHERE active AND resid = ANY(@resids) AND attrid = ANY(@attrids) GROUP BY resid, attrid ORDER BY resid, attrid",
                "@resids", resIDs, "@attrids", attrIDs);
        }

        /// <summary>
        /// Deletes the removed rows children first, then inserts and updates the rows parents first
        /// (the stored columns only), and accepts the changes; true where anything changed.
        /// </summary>
        private bool SaveChanges(DataSet ds, string[] parentsFirst, Func<string, DataColumn, bool> stored)
        {
            var changed = false;
            foreach (var tableName in Enumerable.Reverse(parentsFirst))
            {
                var table = ds.Tables[tableName];
                var key = table.PrimaryKey[0];
                foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Deleted).ToList())
                {
                    Execute($"DELETE FROM {DbTable(tableName)} WHERE {key.ColumnName.ToLowerInvariant()} = @id", "@id", row[key, DataRowVersion.Original]);
                    changed = true;
                }
            }
            foreach (var tableName in parentsFirst)
            {
                var table = ds.Tables[tableName];
                var key = table.PrimaryKey[0];
                var columns = table.Columns.Cast<DataColumn>().Where(c => c != key && stored(tableName, c)).ToList();
                changed |= SaveAddedAndModifiedRows(table, tableName, key, columns);
            }
            ds.AcceptChanges();
            return changed;
        }

        /// <summary>Inserts the table's added rows (taking the keys the database gives) and updates its modified rows; true when there were any.</summary>
        private bool SaveAddedAndModifiedRows(DataTable table, string tableName, DataColumn key, List<DataColumn> columns)
        {
            bool changed = false;
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified).ToList())
            {
                var parameters = new List<object>();
                foreach (var column in columns)
                {
                    parameters.Add("@" + column.ColumnName.ToLowerInvariant());
                    parameters.Add(row.IsNull(column) ? null : row[column]);
                }
                if (row.RowState == DataRowState.Added)
                {
                    var id = Scalar($"INSERT INTO {DbTable(tableName)} ({string.Join(", ", columns.Select(c => c.ColumnName.ToLowerInvariant()))}) " +
                                    $"VALUES ({string.Join(", ", columns.Select(c => "@" + c.ColumnName.ToLowerInvariant()))}) RETURNING {key.ColumnName.ToLowerInvariant()}", parameters.ToArray());
                    SetKey(row, key, id);
                }
                else
                {
                    parameters.Add("@id");
                    parameters.Add(row[key]);
                    Execute($"UPDATE {DbTable(tableName)} SET {string.Join(", ", columns.Select(c => c.ColumnName.ToLowerInvariant() + " = @" + c.ColumnName.ToLowerInvariant()))} " +
                            $"WHERE {key.ColumnName.ToLowerInvariant()} = @id", parameters.ToArray());
                }
                changed = true;
            }
            return changed;
        }
    }

    /// <summary>Another user holds the edit lock on an attribute's alert definitions.</summary>
    [Serializable]
    public class AlertDefinitionLockedException : ApplicationException
    {
        public AlertDefinitionLockedException(int attrID, string holder)
            : base($"The alert definitions of attribute {attrID} are being edited by {holder}.")
        {
        }

        protected AlertDefinitionLockedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
