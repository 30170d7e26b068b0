using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>
    /// The filed data: contexts, log records with their attribute values, and the latest value of
    /// each resource, attribute and context.
    /// </summary>
    public class LogDataDAC : DataAccessBase
    {
        private static readonly LogDataDAC Instance = new LogDataDAC();

        private const string AttrValPrefix = "AttrVal";
        private const string SevPrefix = "Sev";

        public static LogDataDAC GetInstance() => Instance;

        /// <summary>The context of that name shared by all log types, added where it is missing.</summary>
        public ContextRow SelsertContext(string name)
        {
            return SelsertContext(name, 0);
        }

        /// <summary>The context of that name for the log type, added where it is missing.</summary>
        public ContextRow SelsertContext(string name, int logTypeID)
        {
            Execute("INSERT INTO contexts (name, logtypeid) VALUES (@name, @logtypeid) ON CONFLICT (name, logtypeid) DO NOTHING",
                "@name", name ?? string.Empty, "@logtypeid", logTypeID);
            return Fill(new ContextDataTable(), "SELECT cntxid, name, logtypeid FROM contexts WHERE name = @name AND logtypeid = @logtypeid",
                "@name", name ?? string.Empty, "@logtypeid", logTypeID).First();
        }

        /// <summary>
        /// Stores the log record and its attribute values (the new log ID goes back into the data
        /// set), and keeps the latest values where the log type stores them. A failure is left as
        /// the row's error.
        /// </summary>
        public void InsertOneLog(InternalLogDS logDataSet, LogTypeDS.LogTypeRow logType, bool resDown)
        {
            foreach (var log in logDataSet.Log.ToList())
            {
                try
                {
                    var logID = Convert.ToInt64(Scalar("INSERT INTO logs (resid, logtypeid, cntxid, context, timestamp, appid, description, xmldata, lastdatalogid, ispulleddata, resdown, datetimefiled) " +
                                                       "VALUES (@resid, @logtypeid, @cntxid, @context, @timestamp, @appid, @description, @xmldata, @lastdatalogid, @ispulleddata, @resdown, now() at time zone 'utc') RETURNING logid",
                        "@resid", log.ResID, "@logtypeid", log.LogTypeID, "@cntxid", ValueOrNull(log, logDataSet.Log.CntxIDColumn), "@context", ValueOrNull(log, logDataSet.Log.ContextColumn),
                        "@timestamp", log.TimeStamp, "@appid", ValueOrNull(log, logDataSet.Log.AppIDColumn), "@description", ValueOrNull(log, logDataSet.Log.DescriptionColumn),
                        "@xmldata", ValueOrNull(log, logDataSet.Log.XMLDataColumn), "@lastdatalogid", ValueOrNull(log, logDataSet.Log.LastDataLogIDColumn),
                        "@ispulleddata", ValueOrNull(log, logDataSet.Log.IsPulledDataColumn), "@resdown", resDown));
                    var values = log.GetAttributeValueRows();
                    SetKey(log, logDataSet.Log.LogIDColumn, logID);
                    foreach (var value in values)
                    {
                        try
                        {
                            var severity = ValueOrNull(value, logDataSet.AttributeValue.SeverityColumn);
                            InsertAttributeValue(logID, value.AttrID, ValueOrNull(value, logDataSet.AttributeValue.ValueColumn), severity);
                            if (logType.StoreLatestValues)
                            {
                                UpsertLatestValue(log.ResID, value.AttrID, log.IsCntxIDNull() ? 0 : log.CntxID, log.IsContextNull() ? string.Empty : log.Context,
                                    ValueOrNull(value, logDataSet.AttributeValue.ValueColumn), log.TimeStamp, severity, logID);
                            }
                        }
                        catch (Exception ex)
                        {
                            value.RowError = ex.Message;
                        }
                    }
                    log.AcceptChanges();
                }
                catch (Exception ex) when (!(ex is DBConnectionException))
                {
                    log.RowError = ex.Message;
                }
            }
        }

        private void InsertAttributeValue(long logID, int attrID, object value, object severity)
        {
            Execute("INSERT INTO attributevalues (logid, attrid, value, severity) VALUES (@logid, @attrid, @value, @severity)",
                "@logid", logID, "@attrid", attrID, "@value", value, "@severity", severity);
        }

        private void UpsertLatestValue(int resID, int attrID, int cntxID, string context, object value, DateTime timeStamp, object severity, long logID)
        {
            Execute("INSERT INTO latestvalues (resid, attrid, cntxid, context, value, timestamp, severity, logid) VALUES (@resid, @attrid, @cntxid, @context, @value, @timestamp, @severity, @logid) " +
                    "ON CONFLICT (resid, attrid, cntxid) DO UPDATE SET context = EXCLUDED.context, value = EXCLUDED.value, timestamp = EXCLUDED.timestamp, severity = EXCLUDED.severity, logid = EXCLUDED.logid " +
                    "WHERE latestvalues.timestamp <= EXCLUDED.timestamp",
                "@resid", resID, "@attrid", attrID, "@cntxid", cntxID, "@context", context, "@value", value, "@timestamp", timeStamp, "@severity", severity, "@logid", logID);
        }

        /// <summary>
        /// Files a table of values at once (see LogDataTable): a log record a row, an attribute
        /// value for each AttrVal column that holds one.
        /// </summary>
        public void InsertLogDataTable(DataTable logDataTable, string logTypeID, bool storeSeverities)
        {
            int logType = int.Parse(logTypeID, CultureInfo.InvariantCulture);
            var attrColumns = logDataTable.Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith(AttrValPrefix, StringComparison.Ordinal)).ToList();
            foreach (DataRow row in logDataTable.Rows)
            {
                var logID = Convert.ToInt64(Scalar("INSERT INTO logs (resid, logtypeid, cntxid, context, timestamp, description, xmldata, ispulleddata, datetimefiled) " +
                                                   "VALUES (@resid, @logtypeid, @cntxid, @context, @timestamp, @description, @xmldata, @ispulleddata, @filed) RETURNING logid",
                    "@resid", row["ResID"], "@logtypeid", logType, "@cntxid", row.IsNull("ContextID") ? null : row["ContextID"],
                    "@context", logDataTable.Columns.Contains("ContextName") && !row.IsNull("ContextName") ? row["ContextName"] : null,
                    "@timestamp", row["TimeStamp"], "@description", row.IsNull("Description") ? null : row["Description"], "@xmldata", row.IsNull("XMLData") ? null : row["XMLData"],
                    "@ispulleddata", row["IsPulledData"], "@filed", row["DateTimeFiled"]));
                foreach (var column in attrColumns)
                {
                    var attrID = int.Parse(column.ColumnName.Substring(AttrValPrefix.Length), CultureInfo.InvariantCulture);
                    var sevColumn = SevPrefix + attrID.ToString(CultureInfo.InvariantCulture);
                    if (row.IsNull(sevColumn))
                    {
                        continue;
                    }
                    var value = row.IsNull(column) ? null : Convert.ToString(row[column], CultureInfo.InvariantCulture);
                    InsertAttributeValue(logID, attrID, value, storeSeverities ? row[sevColumn] : null);
                }
            }
        }

        /// <summary>True where the resource has an unresolved "no recent data" alert open.</summary>
        public bool IsResDown(int resID, int resourceTypeID)
        {
            return Convert.ToInt64(Scalar("SELECT count(*) FROM currentalerts a JOIN attributes t ON t.id = a.attrid WHERE a.resid = @resid AND a.active AND t.name LIKE 'NoRecentData%'",
                "@resid", resID)) > 0;
        }

        /// <summary>
        /// The resources whose monitoring interval (else the frequency given, in minutes) has passed
        /// since their latest record: ResID, ResTypeID, FullyQualifiedDomainName, HostName, CacheInstance, Environment.
        /// </summary>
        public DataSet GetLateResources(int frequency)
        {
            var ds = new DataSet();
            ds.Tables.Add(Query("SELECT id AS \"ResID\", resourcetypeid AS \"ResTypeID\", fullyqualifieddomainname AS \"FullyQualifiedDomainName\", hostname AS \"HostName\", " +
                                "instance AS \"CacheInstance\", environment AS \"Environment\" FROM resources WHERE NOT monitoringdisabled AND NOT markfordelete AND maxtimestamp IS NOT NULL " +
                                "AND maxtimestamp < (now() at time zone 'utc') - make_interval(mins => coalesce(monitoringinterval, @frequency)) ORDER BY id",
                "@frequency", frequency));
            return ds;
        }

        public LatestValuesDS.LatestValueDataTable GetLatestValues(int resID, int[] attrIDs)
        {
            return GetLatestValues(new[] { resID }, attrIDs);
        }

        /// <summary>For an event log type only the newest record's values are given.</summary>
        public LatestValuesDS.LatestValueDataTable GetLatestValues(int resID, int[] attrIDs, bool isEvent)
        {
            var table = GetLatestValues(new[] { resID }, attrIDs);
            if (isEvent && table.Count > 0)
            {
                var newest = table.Max(r => r.TimeStamp);
                foreach (var row in table.Where(r => r.TimeStamp != newest).ToList())
                {
                    table.RemoveLatestValueRow(row);
                }
                table.AcceptChanges();
            }
            return table;
        }

        public LatestValuesDS.LatestValueDataTable GetLatestValues(int[] resIDs, int[] attrIDs)
        {
            return Fill(new LatestValuesDS().LatestValue, "SELECT * FROM latestvalues WHERE resid = ANY(@resids) AND attrid = ANY(@attrids) ORDER BY resid, attrid, cntxid",
                "@resids", resIDs, "@attrids", attrIDs);
        }

        public DateTime? GetLatestValuesMaxTimestamp(int[] resIDs, int[] attrIDs)
        {
            var value = Scalar("SELECT max(timestamp) FROM latestvalues WHERE resid = ANY(@resids) AND attrid = ANY(@attrids)", "@resids", resIDs, "@attrids", attrIDs);
            return value == null ? (DateTime?)null : (DateTime)value;
        }

        /// <summary>When the resource last failed over (the latest value of its failover attributes), else the earliest time.</summary>
        public DateTime GetFailoverTimestamp(int resID)
        {
            var value = Scalar("SELECT max(lv.timestamp) FROM latestvalues lv JOIN attributes a ON a.id = lv.attrid WHERE lv.resid = @resid AND a.name LIKE '%Failover%'", "@resid", resID);
            return value == null ? DateTime.MinValue : (DateTime)value;
        }

        /// <summary>The newest latest value of the resources (of the attributes given, else of all) that is no diagnostic check's, else the earliest time.</summary>
        public DateTime GetNonDiagnosticLatestValuesMaxTimestamp(int[] resIDs, int[] attrIDs)
        {
            var value = Scalar("SELECT max(timestamp) FROM latestvalues WHERE resid = ANY(@resids) AND (@attrids::int[] IS NULL OR attrid = ANY(@attrids::int[])) " +
                               "AND attrid NOT IN (SELECT attrid FROM diagnosticattributes)", "@resids", resIDs, "@attrids", attrIDs);
            return value == null ? DateTime.MinValue : (DateTime)value;
        }

        /// <summary>Drops the latest values of the log type older than the time given.</summary>
        public void DeleteLatestValues(int resID, int logTypeID, DateTime before)
        {
            Execute("DELETE FROM latestvalues WHERE resid = @resid AND timestamp < @before AND attrid IN (SELECT id FROM attributes WHERE logtypeid = @logtypeid)",
                "@resid", resID, "@logtypeid", logTypeID, "@before", before);
        }

        /// <summary>Keeps the highest severity of the attribute's latest values on the resource.</summary>
        public void UpdateLatestSeverities(int resID, int attrID)
        {
            Execute("INSERT INTO latestseverities (resid, attrid, severity) SELECT @resid, @attrid, coalesce(max(severity), -1) FROM latestvalues WHERE resid = @resid AND attrid = @attrid " +
                    "ON CONFLICT (resid, attrid) DO UPDATE SET severity = EXCLUDED.severity",
                "@resid", resID, "@attrid", attrID);
        }

        /// <summary>
        /// The latest values of the attributes of one log type on the resource, a row a context:
        /// the context under the log type's context name, then a column an attribute name.
        /// </summary>
        public DataTable GetLatestValuesHorizontal(int resID, int[] attrIDs, int logTypeID)
        {
            var logType = LogTypeDAC.GetInstance().GetLogTypes().FindByID(logTypeID);
            var attributes = LogTypeDAC.GetInstance().GetAttributes().Where(a => attrIDs.Contains(a.ID)).ToList();
            var contextColumn = logType != null && !logType.IsContextNameNull() ? logType.ContextName : "Context";
            var result = new DataTable();
            result.Columns.Add(contextColumn, typeof(string));
            foreach (var attribute in attributes)
            {
                result.Columns.Add(attribute.Name, typeof(string));
            }
            foreach (var group in GetLatestValues(resID, attrIDs).GroupBy(r => r.IsContextNull() ? string.Empty : r.Context))
            {
                var row = result.NewRow();
                row[contextColumn] = group.Key;
                foreach (var value in group)
                {
                    var attribute = attributes.FirstOrDefault(a => a.ID == value.AttrID);
                    if (attribute != null && !value.IsValueNull())
                    {
                        row[attribute.Name] = value.Value;
                    }
                }
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>The values of the attribute filed for the resource and context at that time (of that severity where given).</summary>
        public DataTable GetValuesAtTimeStamp(int attrID, string context, int resID, DateTime timeStamp, short? severity)
        {
            return Query("SELECT v.attrid AS \"AttrID\", v.value AS \"Value\", v.severity AS \"Severity\", l.timestamp AS \"TimeStamp\", l.context AS \"Context\" " +
                         "FROM logs l JOIN attributevalues v ON v.logid = l.logid WHERE l.resid = @resid AND v.attrid = @attrid AND coalesce(l.context, '') = coalesce(@context, '') " +
                         "AND l.timestamp = @timestamp AND (@severity::smallint IS NULL OR v.severity = @severity::smallint) ORDER BY l.logid",
                "@resid", resID, "@attrid", attrID, "@context", context, "@timestamp", timeStamp.Kind == DateTimeKind.Local ? timeStamp.ToUniversalTime() : timeStamp, "@severity", severity);
        }

        /// <summary>The latest values of the alert's log type for the resource and context.</summary>
        public DataTable GetLatestValuesForAlert(int? alertID, string context, int attrID, int resID)
        {
            return Query("SELECT lv.attrid AS \"AttrID\", lv.value AS \"Value\", lv.severity AS \"Severity\", lv.timestamp AS \"LatestValueTime\", lv.context AS \"Context\" " +
                         "FROM latestvalues lv WHERE lv.resid = @resid AND coalesce(lv.context, '') = coalesce(@context, '') " +
                         "AND lv.attrid IN (SELECT id FROM attributes WHERE logtypeid = (SELECT logtypeid FROM attributes WHERE id = @attrid)) ORDER BY lv.attrid",
                "@resid", resID, "@context", context, "@attrid", attrID);
        }

        /// <summary>The values that first satisfied the alert.</summary>
        public DataTable GetSatisfiedSinceValuesForAlert(int alertID)
        {
            return AlertValues(alertID, "a.satisfiedsince");
        }

        /// <summary>The values that last satisfied the alert.</summary>
        public DataTable GetLastSatisfiedValuesForAlert(int alertID)
        {
            return AlertValues(alertID, "coalesce((SELECT max(s.logtimestamp) FROM currentalertlogs s WHERE s.currentalertid = a.currentalertid AND s.satisfied), a.satisfiedsince)");
        }

        private DataTable AlertValues(int alertID, string timeColumn)
        {
            return Query("SELECT v.attrid AS \"AttrID\", v.value AS \"Value\", v.severity AS \"Severity\", l.timestamp AS \"TimeStamp\", l.context AS \"Context\" " +
                         "FROM currentalerts a JOIN logs l ON l.resid = a.resid AND coalesce(l.context, '') = coalesce(a.context, '') AND l.timestamp = " + timeColumn + " " +
                         "JOIN attributevalues v ON v.logid = l.logid WHERE a.currentalertid = @alertid ORDER BY v.attrid",
                "@alertid", alertID);
        }
    }
}
