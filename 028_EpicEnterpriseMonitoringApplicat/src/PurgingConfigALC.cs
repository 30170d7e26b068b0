/*
 * Loads, caches and saves two kinds of purging configuration: a settings object kept as XML text
 * under one key of the misc key-value table, and per-record-type tables of purge rows. For each
 * record type, LoadPurgingConfigRecordsInternal fills two caches: _rangeFlags gets the single row
 * stored under "P-<type>", which is created on first use, and _recSets gets the rows stored under
 * the bare type name. Getters hand out these cached objects, and a caller edits them in place.
 * Each Save method then writes the flag row and every detail row in one transaction and reloads
 * both caches from the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class PurgingConfigALC
    {
        /// <summary>
        /// Cached settings object; set only by LoadTaskSettings when it produces a result, and
        /// serialized as-is by SaveTaskSettings.
        /// </summary>
        DataPurgingTaskSettings _taskSettings;
        private const string DataPurgingTaskSettingsKey = "DataPurgingTaskSettings";
        /// <summary>
        /// Each name becomes two table keys in LoadPurgingConfigRecordsInternal: "P-&lt;name&gt;"
        /// for the range-flag row and "&lt;name&gt;" for the detail rows, e.g. Logs gives "P-Logs"
        /// and "Logs".
        /// </summary>
        private enum PurgingConfigRecordType
        {
            Logs,
            Errors,
            LatestValues,
            ServerUpdates,
            ClientUpdatesByVersion,
            ClientUpdatesByLastConnect
        }
        MiscTableDAC _myMiscTableDac;
        /// <summary>
        /// Resolved lazily on first use and then reused for every non-transactional read and write
        /// this instance makes.
        /// </summary>
        MiscTableDAC MyMiscTableDAC
        {
            get
            {
                if (_myMiscTableDac == null)
                    _myMiscTableDac = MiscTableDAC.GetInstance();
                return _myMiscTableDac;
            }
        }

        /// <summary>
        /// Enum.GetValues returns the members sorted by their numeric values, so the array follows
        /// the enum's value order.
        /// </summary>
        public static PurgingConfigurationLevel[] PurgingConfigurationLevels
        {
            get
            {
                return (PurgingConfigurationLevel[])Enum.GetValues(typeof(PurgingConfigurationLevel));
            }
        }

        /// <summary>
        /// The parse ignores case, so "category" yields Category. Any failure, such as a null or
        /// unknown name like "bogus", is swallowed and falls back to Solution.
        /// </summary>
        public static PurgingConfigurationLevel StringToPurgingConfigurationLevelEnum(string name)
        {
            try
            {
                // Enum.Parse also accepts numeric text, so a string such as "7" parses even if no
                // member has that value.
                return (PurgingConfigurationLevel)Enum.Parse(typeof(PurgingConfigurationLevel), name, true);
            }
            catch 
            {
                return PurgingConfigurationLevel.Solution;
            }
        }
        /// <summary>
        /// Detail purge rows per record type, as loaded under the bare type name; the getters
        /// return these same table objects, and the Save methods persist whatever edits were made
        /// to them.
        /// </summary>
        Dictionary<PurgingConfigRecordType, ApplicationData.PurgingConfigDS.PurgeConfigDataTable> _recSets = new Dictionary<PurgingConfigRecordType, ApplicationData.PurgingConfigDS.PurgeConfigDataTable>();
        /// <summary>
        /// Range-flag table per record type, loaded under "P-&lt;type&gt;";
        /// SavePurgingConfigRecordsInternal writes only its first row.
        /// </summary>
        Dictionary<PurgingConfigRecordType, ApplicationData.PurgingConfigDS.PurgeConfigDataTable> _rangeFlags = new Dictionary<PurgingConfigRecordType, ApplicationData.PurgingConfigDS.PurgeConfigDataTable>();

        public PurgingConfigALC()
        {

        }

        /// <summary>
        /// The first access loads from the database; later accesses return the cached object until
        /// another Load replaces it.
        /// </summary>
        public DataPurgingTaskSettings TaskSettings
        {
            get
            {
                if(_taskSettings == null)
                    return LoadTaskSettings();
                return _taskSettings;
            }
        }

        public DataPurgingTaskSettings LoadTaskSettings()
        {
            return LoadTaskSettings(null);
        }

        /// <summary>
        /// Reads the XML under DataPurgingTaskSettingsKey together with its row version. With no
        /// minTimeStamp, a missing key is created empty, and an empty or missing value produces a
        /// default settings object. When a minTimeStamp is given and the select returns null or
        /// empty text, the method returns null and the cached _taskSettings is left as it was.
        /// </summary>
        public DataPurgingTaskSettings LoadTaskSettings(byte[] minTimeStamp)
        {
            byte[] version = null;
            string val = MyMiscTableDAC.SelectKeyValue(DataPurgingTaskSettingsKey, out version, minTimeStamp);
            if(val == null && minTimeStamp == null)
            {
                // The key is created empty so that a later save has a row to write to.
                MyMiscTableDAC.InsertKeyValue(DataPurgingTaskSettingsKey, "");
                // This overload does not set version, so LastUpdateAt keeps whatever the first select
                // put there.
                val = MyMiscTableDAC.SelectKeyValue(DataPurgingTaskSettingsKey);
            }

            DataPurgingTaskSettings res = null;

            if (val != null && val.Length > 0)
            {
                XmlSerializer s = new XmlSerializer(typeof(DataPurgingTaskSettings));
                // The XML text is re-encoded to UTF-8 bytes and deserialized straight from this
                // stream; the text must be a complete serialized DataPurgingTaskSettings, or
                // Deserialize throws.
                MemoryStream theReader = new MemoryStream(new UTF8Encoding().GetBytes(val));
                XmlTextWriter theWriter = new XmlTextWriter(theReader, Encoding.UTF8);
                res = (DataPurgingTaskSettings)s.Deserialize(theReader);
            }
            else if(minTimeStamp == null)
                res = new DataPurgingTaskSettings();

            if (res != null)
            {
                // The row version travels on the object, so SaveTaskSettings can pass it back with
                // the write.
                res.LastUpdateAt = version;
                _taskSettings = res;
            }

            return res;
        }

        public void SaveTaskSettings()
        {
            // An empty string is what gets stored when there is no cached settings object to
            // serialize.
            string val = "";
            if (_taskSettings != null)
            {
                MemoryStream stream = new MemoryStream();
                XmlSerializer s = new XmlSerializer(typeof(DataPurgingTaskSettings));
                // With Encoding.UTF8 the writer emits a byte-order mark at the start of the
                // stream.
                XmlTextWriter theWriter = new XmlTextWriter(stream, Encoding.UTF8);
                s.Serialize(theWriter, _taskSettings);
                stream = (MemoryStream)theWriter.BaseStream;
                // Decoding keeps the byte-order mark as its first character, and Substring(1)
                // drops it so the stored text starts at the XML declaration.
                val = new UTF8Encoding().GetString(stream.ToArray()).Substring(1);
            }
            // The version read at load time is passed along with the new text, so the data layer
            // gets the row version the settings were read at.
            MyMiscTableDAC.UpsertKeyValue(DataPurgingTaskSettingsKey, val, _taskSettings.LastUpdateAt, false);
        }

        #region LOGS

        /// <summary>
        /// Initial read
        /// </summary>
        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable LogsPurgingSettings
        {
            // Unlike the other record types, logs do not go through GetPurgingSettings on first
            // access. The first load must go through LoadLogsPurgingSettings so the derived Level
            // and LogTypeLevel columns are filled in; later accesses return the cached table.
            get
            {
                ApplicationData.PurgingConfigDS.PurgeConfigDataTable recSet;
                _recSets.TryGetValue(PurgingConfigRecordType.Logs, out recSet);
                if (recSet == null)
                    return LoadLogsPurgingSettings();
                return GetPurgingSettings(PurgingConfigRecordType.Logs);
            }
        }


        /// <summary>
        /// Refresh read
        /// </summary>
        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable LoadLogsPurgingSettings()
        {
            // Reloads both caches for Logs, then derives two level columns on each returned row
            // from its key columns.
            ApplicationData.PurgingConfigDS.PurgeConfigDataTable logTable = LoadPurgingConfigRecordsInternal(PurgingConfigRecordType.Logs);

            foreach (ApplicationData.PurgingConfigDS.PurgeConfigRow row in logTable.Rows)
            {
                // Resource level comes from how specific the row's keys are. For example, ResGroup
                // "[All]" with ResTypeID 0 and ResID 0 gives Solution, another group with both ids
                // 0 gives Category, ResTypeID 4 with ResID 0 gives ResourceType, and any non-zero
                // ResID gives ResourceInstance.
                if (row.ResGroup == "[All]" && row.ResTypeID == 0 && row.ResID == 0)
                    row.Level = (short)PurgingConfigurationLevel.Solution;
                else if(row.ResTypeID == 0 && row.ResID == 0)
                    row.Level = (short)PurgingConfigurationLevel.Category;
                else if (row.ResID == 0)
                    row.Level = (short)PurgingConfigurationLevel.ResourceType;
                else
                    row.Level = (short)PurgingConfigurationLevel.ResourceInstance;

                // Log type level: LogTypeID 0 maps to Solution, -2 to Category, and any other id
                // to ResourceType.
                if (row.LogTypeID == 0)
                    row.LogTypeLevel = (short)PurgingConfigurationLevel.Solution;
                else if (row.LogTypeID == -2)
                    row.LogTypeLevel = (short)PurgingConfigurationLevel.Category;
                else
                    row.LogTypeLevel = (short)PurgingConfigurationLevel.ResourceType;
            }

            return logTable;
        }

        public void SaveLogsPurgingSettings()
        {
            SavePurgingConfigRecordsInternal(PurgingConfigRecordType.Logs);
            // The save already reloads the tables, but that reload does not derive the level
            // columns, so the logs table is loaded again here to fill them in.
            LoadLogsPurgingSettings();
        }
        #endregion LOGS

        #region ERRORS 
        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable ErrorsPurgingSettings
        {
            get
            {
                // Loads on first access and then returns the cached table; no derived columns are
                // computed for this type.
                return GetPurgingSettings(PurgingConfigRecordType.Errors);
            }
        }

        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable LoadErrorsPurgingSettings()
        {
            return LoadPurgingConfigRecordsInternal(PurgingConfigRecordType.Errors);
        }

        public void SaveErrorsPurgingSettings()
        {
            SavePurgingConfigRecordsInternal(PurgingConfigRecordType.Errors);
        }
        #endregion

        #region SERVERUPDATES

        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable ServerUpdatesPurgingSettings
        {
            get
            {
                return GetPurgingSettings(PurgingConfigRecordType.ServerUpdates);
            }
        }

        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable LoadServerUpdatesPurgingSettings()
        {
            return LoadPurgingConfigRecordsInternal(PurgingConfigRecordType.ServerUpdates);
        }

        public void SaveServerUpdatesPurgingSettings()
        {
            SavePurgingConfigRecordsInternal(PurgingConfigRecordType.ServerUpdates);
        }
        #endregion

        #region CLIENTUPDATES-BYVERSION

        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable ClientUpdatesByVersionPurgingSettings
        {
            get
            {
                return GetPurgingSettings(PurgingConfigRecordType.ClientUpdatesByVersion);
            }
        }

        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable LoadClientUpdatesByVersionPurgingSettings()
        {
            return LoadPurgingConfigRecordsInternal(PurgingConfigRecordType.ClientUpdatesByVersion);
        }

        public void SaveClientUpdatesByVersionPurgingSettings()
        {
            SavePurgingConfigRecordsInternal(PurgingConfigRecordType.ClientUpdatesByVersion);
        }
        #endregion

        #region CLIENTUPDATES-BYLASTCONNECT

        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable ClientUpdatesByLastConnectPurgingSettings
        {
            get
            {
                return GetPurgingSettings(PurgingConfigRecordType.ClientUpdatesByLastConnect);
            }
        }

        public ApplicationData.PurgingConfigDS.PurgeConfigDataTable LoadClientUpdatesByLastConnectPurgingSettings()
        {
            return LoadPurgingConfigRecordsInternal(PurgingConfigRecordType.ClientUpdatesByLastConnect);
        }

        public void SaveClientUpdatesByLastConnectPurgingSettings()
        {
            SavePurgingConfigRecordsInternal(PurgingConfigRecordType.ClientUpdatesByLastConnect);
        }
        #endregion

        /// <summary>
        /// tests to see if there is any data at all.
        /// </summary>
        public bool SettingsExist()
        {
            try
            {
                // Any exception from the count query makes this report false, the same as an empty
                // table.
                return MyMiscTableDAC.GetPurgeConfigRecordCount() > 0;
            }
            catch
            {
                return false;
            }
        }

        private ApplicationData.PurgingConfigDS.PurgeConfigDataTable GetPurgingSettings(PurgingConfigRecordType recordType)
        {
            ApplicationData.PurgingConfigDS.PurgeConfigDataTable recSet;
            _recSets.TryGetValue(recordType, out recSet);
            if (recSet == null)
            {
                // The load also stores the table in _recSets, so the next call returns the cached
                // object.
                return LoadPurgingConfigRecordsInternal(recordType);
            }
            return recSet;
        }

        private ApplicationData.PurgingConfigDS.PurgeConfigDataTable LoadPurgingConfigRecordsInternal(PurgingConfigRecordType recordType)
        {
            // For example, Errors reads its range-flag row under "P-Errors" and its detail rows
            // under "Errors".
            string tableName = "P-" + recordType.ToString();
            ApplicationData.PurgingConfigDS.PurgeConfigDataTable recSet = MyMiscTableDAC.SelectPurgingConfig(tableName);

            // A missing or empty flag set is created as one default row carrying only the table
            // name and is then re-read. This keeps Rows[0] in place for the save that follows.
            if (recSet == null || recSet.Rows.Count < 1)
            {
                ApplicationData.PurgingConfigDS.PurgeConfigRow row = new ApplicationData.PurgingConfigDS.PurgeConfigDataTable().NewPurgeConfigRow();
                row.TableName = tableName;
                MyMiscTableDAC.InsertPurgingConfig(row);
                recSet = MyMiscTableDAC.SelectPurgingConfig(tableName);
            }
            _rangeFlags[recordType] = recSet;

            // The detail rows are always fetched fresh here, replacing any cached table and
            // discarding unsaved edits to it.
            _recSets[recordType] = MyMiscTableDAC.SelectPurgingConfig(recordType.ToString());
            return _recSets[recordType];
        }

        /// <summary>
        /// Does nothing against the database if this record type was never loaded, but still
        /// reloads both caches at the end.
        /// </summary>
        private void SavePurgingConfigRecordsInternal(PurgingConfigRecordType recordType)
        {
            ApplicationData.PurgingConfigDS.PurgeConfigDataTable recSet;
            _recSets.TryGetValue(recordType, out recSet);
            if (recSet != null)
            {
                MiscTableDAC thisDAC = null;
                try
                {
                    // A new DAC instance carrying its own ReadCommitted transaction is used, so
                    // the flag row and all detail rows commit or roll back together. The flag row
                    // is written first (with the true argument), then each detail row by its
                    // state: PurgeConfigID -1 is inserted, ToBeDeleted is deleted, and anything
                    // else is updated.
                    thisDAC = MiscTableDAC.GetNewInstanceWithTransaction(System.Data.IsolationLevel.ReadCommitted);

                    //first save the range flags
                    thisDAC.UpdatePurgingConfig((ApplicationData.PurgingConfigDS.PurgeConfigRow)_rangeFlags[recordType].Rows[0], true);

                    //second save the rest of the rows
                    foreach (ApplicationData.PurgingConfigDS.PurgeConfigRow row in recSet.Rows)
                    {
                        if (row.PurgeConfigID == -1)
                            thisDAC.InsertPurgingConfig(row);
                        else if (row.ToBeDeleted)
                            thisDAC.DeletePurgingConfig(row, false);
                        else
                            thisDAC.UpdatePurgingConfig(row, false);
                    }

                    thisDAC.CommitTransaction();
                }
                catch (System.Data.DBConcurrencyException for_error)
                {
                    if (thisDAC != null)
                        thisDAC.RollbackTransaction();
                    // A concurrency conflict on any row rolls back the whole save and is rethrown
                    // with the record type named, e.g. "...for table Logs has been changed by
                    // another process".
                    throw new System.Data.DBConcurrencyException("The purging configuration for table " + recordType.ToString() + " has been changed by another process", for_error);
                }
                catch (Exception ex)
                {
                    // For any other failure the transaction is rolled back before the exception
                    // propagates, so no partial save is committed.
                    if (thisDAC != null)
                        thisDAC.RollbackTransaction();
                    throw ex;
                }
            }

            //finally load the objects back into the local memory
            LoadPurgingConfigRecordsInternal(recordType);
        }
    }
}
