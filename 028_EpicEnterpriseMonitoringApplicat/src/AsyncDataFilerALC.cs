using System;
using System.Configuration;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using System.Globalization;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// Business logic centered around Async DataFiler
    /// </summary>
    public sealed class AsyncDataFilerALC
    {
        /// <summary>
        /// One heartbeat key per server resource, so resource 12 uses "ADF-12".
        /// </summary>
        private const string AsyncDataFilerTimeStampFormat = "ADF-{0}";

        /// <summary>
        /// Frequency (in seconds) at which the Async DataFiler checks for input data in the database
        /// </summary>
        public int DatabaseSyncInterval
        {
            get
            {
                // A missing or non-integer setting falls back to 10 seconds.
                if (!int.TryParse(ConfigurationManager.AppSettings["ADFDBSyncInterval"], out int dbSyncInterval))
                {
                    //default
                    dbSyncInterval = 10;
                }
                return dbSyncInterval;
            }
        }

        /// <summary>
        /// Indicates if the Async DataFiler is running
        /// </summary>
        public bool Running
        {
            get
            {
                // Each read queries the database. With no server record, the worker is reported as
                // not running.
                ResourceDS.ResourceRow resourceRow = ResourceCacheAccessor.ServerRecord;
                if (resourceRow != null)
                {
                    int resID = resourceRow.ID;
                    var ts = MiscTableDAC.GetInstance().SelectTimeStamp(string.Format(AsyncDataFilerTimeStampFormat, resID.ToString(CultureInfo.InvariantCulture)));

                    // A description of "0" means the worker was marked stopped. Otherwise it
                    // counts as alive only while the heartbeat is younger than the sync interval
                    // plus 5 seconds: with the default 10, under 15 seconds.
                    if (ts != null && ts.Description != "0")
                    {
                        // Both times come from the database server, so this machine's clock does
                        // not affect the result.
                        return (ts.CurrentDbServerTime - ts.TimeStamp).TotalSeconds < (this.DatabaseSyncInterval + 5);
                    }
                }

                return false;
            }
            set
            {
                ResourceDS.ResourceRow resourceRow = ResourceCacheAccessor.ServerRecord;

                if (resourceRow != null)
                {
                    int resID = resourceRow.ID;
                    // Stores "1" or "0" as the description. The getter treats "0" as stopped,
                    // whatever the age of the timestamp.
                    MiscTableDAC.GetInstance().UpsertTimeStamp(string.Format(AsyncDataFilerTimeStampFormat, resID.ToString(CultureInfo.InvariantCulture)), value ? "1" : "0");
                }
                else
                {
                    // Insert a message into the error log
                    MiscTableDAC.GetInstance().InsertError($"Unable to update the ADF heartbeat as the resource ID corresponding to '{Environment.MachineName}' cannot be determined", string.Empty);
                }
            }
        }

        /// <summary>
        /// Name of the MSMQ on which ADF listens for transactions
        /// </summary>
        public string MSMQName { get; set; }

        /// <summary>
        /// Name of the Low Priority MSMQ on which ADF listens for transactions
        /// </summary>
        public string LowPriorityMSMQName { get; set; }

        /// <summary>
        /// Name of the High Priority MSMQ on which ADF listens for transactions
        /// </summary>
        public string HighPriorityMSMQName { get; set; }

        private AsyncDataFilerALC()
        {
        }

        /// <summary>
        /// Created once, eagerly. The private constructor leaves GetInstance as the only way to get
        /// an instance.
        /// </summary>
        private static readonly AsyncDataFilerALC _instance = new AsyncDataFilerALC();

        public static AsyncDataFilerALC GetInstance()
        {
            return _instance;
        }
    }
}
