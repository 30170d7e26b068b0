using System;
using System.Data;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>
    /// The log types and their attributes, kept in a data set by the instance and read again
    /// once a change to them is stamped in the database (or on EnsureCurrentDataset).
    /// </summary>
    public class LogTypeDAC : DataAccessBase
    {
        private static readonly LogTypeDAC Instance = new LogTypeDAC();

        private readonly object _lock = new object();
        private LogTypeDS _logTypeDS;
        private object _version;

        public static LogTypeDAC GetInstance() => Instance;

        public LogTypeDS GetLogTypeDS()
        {
            return GetLogTypeDS(null);
        }

        private LogTypeDS GetLogTypeDS(int? commandTimeout)
        {
            var version = SetVersion("LogTypes");
            lock (_lock)
            {
                if (_logTypeDS == null || !Equals(version, _version))
                {
                    var ds = new LogTypeDS { EnforceConstraints = false };
                    Fill(ds.LogType, commandTimeout, "SELECT * FROM logtypes ORDER BY id");
                    Fill(ds.Attribute, commandTimeout, "SELECT * FROM attributes ORDER BY id");
                    _logTypeDS = ds;
                    _version = version;
                }
                return _logTypeDS;
            }
        }

        public void EnsureCurrentDataset()
        {
            lock (_lock)
            {
                _logTypeDS = null;
            }
            GetLogTypeDS();
        }

        public LogTypeDS.LogTypeDataTable GetLogTypes()
        {
            return GetLogTypeDS().LogType;
        }

        public LogTypeDS.AttributeDataTable GetAttributes()
        {
            return GetLogTypeDS().Attribute;
        }

        public LogTypeDS.AttributeDataTable GetAttributes(int? commandTimeout)
        {
            return GetLogTypeDS(commandTimeout).Attribute;
        }

        public int[] GetAttributeIDsForLogType(int logTypeID)
        {
            return GetAttributes().Where(a => a.LogTypeID == logTypeID).Select(a => a.ID).ToArray();
        }

        public LogTypeDS.AttributeRow[] GetActiveAttributesForLogType(int logTypeID)
        {
            return GetAttributes().Where(a => a.LogTypeID == logTypeID && a.EffectiveStatusEnum == AttributeStatus.Active).ToArray();
        }

        /// <summary>The attributes that report a resource sending no recent data.</summary>
        public int[] GetNoRecentDataAttributeIDs()
        {
            return GetAttributes().Where(a => a.Name.StartsWith("NoRecentData", StringComparison.OrdinalIgnoreCase)).Select(a => a.ID).ToArray();
        }

        public void UpdateLogTypeAlerting(int logTypeID, bool alertingDisabled)
        {
            Execute("UPDATE logtypes SET alertingdisabled = @disabled WHERE id = @id", "@id", logTypeID, "@disabled", alertingDisabled);
            lock (_lock)
            {
                var row = _logTypeDS?.LogType.FindByID(logTypeID);
                if (row != null)
                {
                    row.AlertingDisabled = alertingDisabled;
                    row.AcceptChanges();
                }
            }
        }
    }
}
