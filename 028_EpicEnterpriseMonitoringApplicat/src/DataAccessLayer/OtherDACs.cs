using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>The time slots alert definitions apply in, and their days and hours.</summary>
    public class TimeSlotDAC : DataAccessBase
    {
        private static readonly TimeSlotDAC Instance = new TimeSlotDAC();

        public static TimeSlotDAC GetInstance() => Instance;

        private TimeSlotDS GetTimeSlotDS()
        {
            var ds = new TimeSlotDS { EnforceConstraints = false };
            Fill(ds.TimeSlot, "SELECT * FROM timeslots ORDER BY timeslotid");
            Fill(ds.TimeSlotDetail, "SELECT * FROM timeslotdetails ORDER BY timeslotid, dayofweek");
            return ds;
        }

        public TimeSlotDS.TimeSlotDataTable GetTimeSlots()
        {
            return GetTimeSlotDS().TimeSlot;
        }

        public TimeSlotDS.TimeSlotDetailDataTable GetTimeSlotDetails()
        {
            return GetTimeSlotDS().TimeSlotDetail;
        }
    }

    /// <summary>The audit trail of management actions.</summary>
    public class SecurityDAC : DataAccessBase
    {
        private static readonly SecurityDAC Instance = new SecurityDAC();

        public static SecurityDAC GetInstance() => Instance;

        public void InsertAuditTrail(string username, int resID, int actionID, string message)
        {
            Execute("INSERT INTO audittrail (username, resid, actionid, message, timestamp) VALUES (@username, @resid, @actionid, @message, now() at time zone 'utc')",
                "@username", username, "@resid", resID, "@actionid", actionID, "@message", message);
        }
    }

    /// <summary>The registered clients (their HMAC keys) and the resources each one files for.</summary>
    public class ClientsDAC : DataAccessBase
    {
        private static readonly ClientsDAC Instance = new ClientsDAC();

        public static ClientsDAC GetInstance() => Instance;

        public ClientDS.ClientsRow GetClient(int clientID)
        {
            return Fill(new ClientDS().Clients, "SELECT * FROM clients WHERE clientid = @id", "@id", clientID).FirstOrDefault();
        }

        public void UpsertClientResourceSecurity(int clientID, int resID)
        {
            if (clientID <= 0)
            {
                return;
            }
            Execute("INSERT INTO clientresourcesecurity (clientid, resid) VALUES (@clientid, @resid) ON CONFLICT (clientid, resid) DO NOTHING",
                "@clientid", clientID, "@resid", resID);
        }
    }

    /// <summary>Facts about the database itself.</summary>
    public class Database : DataAccessBase
    {
        private static readonly Database Instance = new Database();

        public static Database GetInstance() => Instance;

        public DateTime GetUtcNow()
        {
            return (DateTime)Scalar("SELECT now() at time zone 'utc'");
        }

        /// <summary>The maximum length of each (table, column) read so far; the schema doesn't change while running.</summary>
        private static readonly ConcurrentDictionary<(string, string), int> MaxLengths = new ConcurrentDictionary<(string, string), int>();

        /// <summary>The column of the table (SQL Server style names, case ignored).</summary>
        public DataColumn GetTableColumnInfo(string tableName, string columnName)
        {
            var column = new DataColumn(columnName, typeof(string));
            column.MaxLength = MaxLengths.GetOrAdd((tableName.ToLowerInvariant(), columnName.ToLowerInvariant()), key =>
            {
                var info = Query("SELECT data_type, character_maximum_length FROM information_schema.columns WHERE table_name = lower(@table) AND column_name = lower(@column)",
                    "@table", tableName, "@column", columnName);
                return info.Rows.Count > 0 && !(info.Rows[0][1] is DBNull) ? Convert.ToInt32(info.Rows[0][1]) : column.MaxLength;
            });
            return column;
        }

        /// <summary>The text cut to what the column holds.</summary>
        public string TruncateString(string value, string tableName, string columnName)
        {
            var maxLength = GetTableColumnInfo(tableName, columnName).MaxLength;
            return value == null || maxLength < 0 || value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }
    }
}
