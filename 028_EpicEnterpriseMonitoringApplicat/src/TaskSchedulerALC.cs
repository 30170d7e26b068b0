/*
 * Process-wide singleton that reads and writes task scheduler liveness flags held as timestamp
 * rows in the misc table. One row, "TS-Running", covers the scheduler as a whole, and a row per
 * server, "TS-<server ID>", covers the local machine. A flag counts as running only if its
 * description is not "0" and its timestamp is younger than the sync interval plus 5 seconds,
 * measured on the database server's clock.
 */
using System;
using System.Configuration;
using System.Globalization;

using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public sealed class TaskSchedulerALC
    {
        private static readonly TaskSchedulerALC _instance = new TaskSchedulerALC();
        private const string TaskSchedulerStatusTimeStampName = "TS-Running";
        private const string TSLocalStatusTimeStampName = "TS-{0}";

        private TaskSchedulerALC()
        { }

        public static TaskSchedulerALC GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Read from the TSDBSyncInterval app setting on every access; a missing or non-integer
        /// value falls back to 10 seconds.
        /// </summary>
        public int DatabaseSyncInterval
        {
            get
            {
                int result;
                if (!Int32.TryParse(ConfigurationManager.AppSettings["TSDBSyncInterval"], out result))
                {
                    result = 10;
                }

                return result;
            }
        }

        public bool Running
        {
            get
            {
                bool retval;

                TimeStampRow timerecord = MiscTableDAC.GetInstance().SelectTimeStamp(TaskSchedulerStatusTimeStampName);
                if (timerecord == null || timerecord.Description == "0")
                {
                    retval = false;
                }
                else
                {
                    // Age is measured against the database server's current time, so local clock
                    // skew does not matter. With an interval of 10, a row 12 seconds old counts as
                    // running (12 < 15), and one 16 seconds old does not.
                    retval = (timerecord.CurrentDbServerTime - timerecord.TimeStamp).TotalSeconds < DatabaseSyncInterval + 5;
                }
                return retval;
            }
            set
            {
                // Stores "1" or "0" as the row description, which the getter reads back as the
                // on/off flag.
                MiscTableDAC.GetInstance().UpsertTimeStamp(TaskSchedulerStatusTimeStampName, value ? "1" : "0");
            }
        }

        public bool RunningLocally
        {
            get
            {
                // Stays false when the local server record or its timestamp row is missing, or
                // when the description is "0".
                bool retval = false;

                var server = Epic.EnterpriseMonitoring.DataAccessLayer.DataCache.ResourceCacheAccessor.ServerRecord;
                if (server != null)
                {
                    // The server ID is formatted with the invariant culture so the key, such as
                    // "TS-42", is the same under every locale.
                    TimeStampRow timerecord = MiscTableDAC.GetInstance().SelectTimeStamp(string.Format(TSLocalStatusTimeStampName, server.ID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                    if (timerecord != null && timerecord.Description != "0")
                        retval = (timerecord.CurrentDbServerTime - timerecord.TimeStamp).TotalSeconds < DatabaseSyncInterval + 5;
                }

                return retval;
            }
            set
            {
                var server = Epic.EnterpriseMonitoring.DataAccessLayer.DataCache.ResourceCacheAccessor.ServerRecord;
                if (server != null)
                    MiscTableDAC.GetInstance().UpsertTimeStamp(string.Format(TSLocalStatusTimeStampName, server.ID.ToString(CultureInfo.InvariantCulture)), value ? "1" : "0");
                else
                    MiscTableDAC.GetInstance().InsertError($"Cannot update the timestamp '{"TS-ResID"}' since the resource ID corresponding to '{Environment.MachineName}' cannot be determined", string.Empty);
            }
        }
    }
}
