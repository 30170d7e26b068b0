using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>
    /// The small tables: errors, time stamps, key/value settings (with their row versions), tags,
    /// management actions, purge configuration, check status and the diagnostic check locks.
    /// </summary>
    public class MiscTableDAC : DataAccessBase
    {
        private static readonly MiscTableDAC Instance = new MiscTableDAC();

        public static MiscTableDAC GetInstance() => Instance;

        public static MiscTableDAC GetNewInstanceWithTransaction(IsolationLevel isolationLevel)
        {
            var dac = new MiscTableDAC();
            dac.BeginTransaction(isolationLevel);
            return dac;
        }

        public void InsertError(string message, string payload)
        {
            InsertError(message, payload, string.Empty);
        }

        public void InsertError(string message, string payload, string stackTrace)
        {
            Execute("INSERT INTO errors (message, payload, stacktrace, timestamp) VALUES (@message, @payload, @stacktrace, now() at time zone 'utc')",
                "@message", message, "@payload", payload, "@stacktrace", stackTrace);
        }

        public TimeStampRow SelectTimeStamp(string name)
        {
            var table = Fill(new TimeStampDataTable(), "SELECT name, description, timestamp, now() at time zone 'utc' AS currentdbservertime FROM timestamps WHERE name = @name", "@name", name);
            return table.FirstOrDefault();
        }

        public TimeStampDataTable SelectTimeStamps(string prefix)
        {
            return Fill(new TimeStampDataTable(), "SELECT name, description, timestamp, now() at time zone 'utc' AS currentdbservertime FROM timestamps WHERE name LIKE @prefix", "@prefix", prefix + "%");
        }

        public void UpsertTimeStamp(string name, string description)
        {
            Execute("INSERT INTO timestamps (name, description, timestamp) VALUES (@name, @description, now() at time zone 'utc') " +
                    "ON CONFLICT (name) DO UPDATE SET description = EXCLUDED.description, timestamp = EXCLUDED.timestamp",
                "@name", name, "@description", description);
        }

        public string SelectKeyValue(string key)
        {
            byte[] version;
            return SelectKeyValue(key, out version, null);
        }

        public string SelectKeyValue(string key, out byte[] version, byte[] minVersion)
        {
            return SelectKeyValue(key, out version, minVersion, false);
        }

        /// <summary>
        /// The value of the key and its row version; with a minimum version, null unless the row
        /// changed after it. A missing key gives null.
        /// </summary>
        public string SelectKeyValue(string key, out byte[] version, byte[] minVersion, bool exactKey)
        {
            var table = Query("SELECT value, version FROM keyvalues WHERE key = @key AND (@minversion::bigint IS NULL OR version > @minversion::bigint)",
                "@key", key, "@minversion", VersionNumber(minVersion));
            if (table.Rows.Count == 0)
            {
                version = null;
                return null;
            }
            version = VersionBytes(table.Rows[0]["version"]);
            return table.Rows[0]["value"] as string ?? string.Empty;
        }

        /// <summary>The value of the key, else of the key's default entry (key + ".Default").</summary>
        public string SelectKeyValueWithFallback(string key, out byte[] version)
        {
            var value = SelectKeyValue(key, out version, null);
            return string.IsNullOrEmpty(value) ? SelectKeyValue(key + ".Default", out version, null) : value;
        }

        public void InsertKeyValue(string key, string value)
        {
            Execute("INSERT INTO keyvalues (key, value, version) VALUES (@key, @value, nextval('rowversions')) ON CONFLICT (key) DO NOTHING",
                "@key", key, "@value", value);
        }

        /// <summary>
        /// Updates the key where its row version is still the one read (or unconditionally where
        /// none is given or force is set); a changed row is left as it is and 0 returned.
        /// </summary>
        public int UpdateKeyValue(string key, string value, byte[] lastVersion, bool force)
        {
            return Execute("UPDATE keyvalues SET value = @value, version = nextval('rowversions') WHERE key = @key AND (@force OR @version::bigint IS NULL OR version = @version::bigint)",
                "@key", key, "@value", value, "@version", VersionNumber(lastVersion), "@force", force);
        }

        public void UpsertKeyValue(string key, string value, byte[] lastVersion)
        {
            UpsertKeyValue(key, value, lastVersion, false);
        }

        public void UpsertKeyValue(string key, string value, byte[] lastVersion, bool force)
        {
            if (UpdateKeyValue(key, value, lastVersion, force) < 1)
            {
                InsertKeyValue(key, value);
            }
        }

        /// <summary>Removes the key where its row version is the one read (or whatever version where none is given).</summary>
        public void DeleteKeyValue(string key, byte[] lastVersion)
        {
            Execute("DELETE FROM keyvalues WHERE key = @key AND (@version::bigint IS NULL OR version = @version::bigint)", "@key", key, "@version", VersionNumber(lastVersion));
        }

        public int SelectTag(string name)
        {
            var id = Scalar("SELECT tagid FROM tags WHERE lower(name) = lower(@name)", "@name", name);
            return id == null ? -1 : Convert.ToInt32(id);
        }

        public ManagementActionSet SelectManagementActions()
        {
            return SelectManagementActions(null);
        }

        public ManagementActionSet SelectManagementActions(string area)
        {
            var set = new ManagementActionSet();
            foreach (DataRow row in Query("SELECT id, mnemonic, audit, resourcetype, minimumversion, code, area FROM managementactions WHERE @area::text IS NULL OR area = @area ORDER BY id", "@area", area).Rows)
            {
                set.Actions.Add(new ManagementAction
                {
                    ID = (int)row["id"],
                    Mnemonic = row["mnemonic"] as string ?? string.Empty,
                    Audit = (bool)row["audit"],
                    ResourceType = (ResourceTypes)(int)row["resourcetype"],
                    MinimumVersion = row["minimumversion"] as string,
                    Code = row["code"] as string ?? string.Empty,
                    Area = row["area"] as string ?? string.Empty,
                });
            }
            return set;
        }

        public int GetPurgeConfigRecordCount()
        {
            return Convert.ToInt32(Scalar("SELECT count(*) FROM purgeconfig"));
        }

        public PurgingConfigDS.PurgeConfigDataTable SelectPurgingConfig(string tableName)
        {
            return Fill(new PurgingConfigDS().PurgeConfig, "SELECT * FROM purgeconfig WHERE tablename = @tablename ORDER BY purgeconfigid", "@tablename", tableName);
        }

        public void InsertPurgingConfig(PurgingConfigDS.PurgeConfigRow row)
        {
            Execute(PurgeConfigSql("INSERT INTO purgeconfig ({0}) VALUES ({1})", row, insert: true), PurgeConfigParameters(row));
        }

        public void UpdatePurgingConfig(PurgingConfigDS.PurgeConfigRow row, bool rangeFlags)
        {
            Execute(PurgeConfigSql("UPDATE purgeconfig SET {2} WHERE purgeconfigid = @purgeconfigid", row, insert: false), PurgeConfigParameters(row));
        }

        public void DeletePurgingConfig(PurgingConfigDS.PurgeConfigRow row, bool rangeFlags)
        {
            Execute("DELETE FROM purgeconfig WHERE purgeconfigid = @purgeconfigid", "@purgeconfigid", row.PurgeConfigID);
        }

        private static IEnumerable<DataColumn> PurgeConfigColumns(DataRow row)
        {
            return row.Table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "PurgeConfigID" && c.ColumnName != "ToBeDeleted");
        }

        private static string PurgeConfigSql(string format, DataRow row, bool insert)
        {
            var columns = PurgeConfigColumns(row).ToList();
            return string.Format(format,
                string.Join(", ", columns.Select(c => c.ColumnName.ToLowerInvariant())),
                string.Join(", ", columns.Select(c => "@" + c.ColumnName.ToLowerInvariant())),
                string.Join(", ", columns.Select(c => c.ColumnName.ToLowerInvariant() + " = @" + c.ColumnName.ToLowerInvariant())));
        }

        private static object[] PurgeConfigParameters(DataRow row)
        {
            var parameters = new List<object> { "@purgeconfigid", row["PurgeConfigID"] };
            foreach (var column in PurgeConfigColumns(row))
            {
                parameters.Add("@" + column.ColumnName.ToLowerInvariant());
                parameters.Add(row.IsNull(column) ? null : row[column]);
            }
            return parameters.ToArray();
        }

        public LatestHIChecksRow GetCheckStatusRow(int resID, int logTypeID, int checkID)
        {
            return Fill(new LatestHIChecksDataTable(), "SELECT * FROM latesthichecks WHERE resid = @resid AND logtypeid = @logtypeid AND checkid = @checkid",
                "@resid", resID, "@logtypeid", logTypeID, "@checkid", checkID).FirstOrDefault();
        }

        public void UpdateCheckStatus(int resID, int logTypeID, int checkID, DateTime timeStamp, string status, string addlInfo)
        {
            Execute("INSERT INTO latesthichecks (resid, logtypeid, checkid, timestamp, status, additionalinfo) VALUES (@resid, @logtypeid, @checkid, @timestamp, @status, @addlinfo) " +
                    "ON CONFLICT (resid, logtypeid, checkid) DO UPDATE SET timestamp = EXCLUDED.timestamp, status = EXCLUDED.status, additionalinfo = EXCLUDED.additionalinfo",
                "@resid", resID, "@logtypeid", logTypeID, "@checkid", checkID, "@timestamp", timeStamp, "@status", status, "@addlinfo", addlInfo);
        }

        public List<int> GetRelatedLogTypes(int checkID)
        {
            return Query("SELECT logtypeid FROM checkrelatedlogtypes WHERE checkid = @checkid ORDER BY logtypeid", "@checkid", checkID)
                .Rows.Cast<DataRow>().Select(r => (int)r["logtypeid"]).ToList();
        }

        public int[] GetDiagnosticAttributes()
        {
            return Query("SELECT attrid FROM diagnosticattributes ORDER BY attrid").Rows.Cast<DataRow>().Select(r => (int)r["attrid"]).ToArray();
        }

        /// <summary>Takes the lock on a diagnostic check for a resource; false where another run holds it.</summary>
        public bool AcquireDiagnosticCheckExecutionLock(string mnemonic, int resID)
        {
            return Execute("INSERT INTO diagnosticchecklocks (mnemonic, resid, acquired) VALUES (@mnemonic, @resid, now() at time zone 'utc') ON CONFLICT (mnemonic, resid) DO NOTHING",
                "@mnemonic", mnemonic, "@resid", resID) > 0;
        }

        public void ReleaseDiagnosticCheckExecutionLock(string mnemonic, int resID)
        {
            Execute("DELETE FROM diagnosticchecklocks WHERE mnemonic = @mnemonic AND resid = @resid", "@mnemonic", mnemonic, "@resid", resID);
        }
    }
}
