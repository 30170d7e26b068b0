namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Epic.EnterpriseMonitoring.ApplicationData;
    using Epic.EnterpriseMonitoring.DataAccessLayer;
    using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;

    /// <summary>
    /// The AlertThresholdALC class contains multiple methods to retrieve data specifically used for our alert review/confirm pages.
    /// The methods in this class will be using data caching since potentially large amounts of data can be returned.
    /// The amount of data Operations service will/should be dealing with are nowhere near the amount large enough to consider the possibility of 
    /// using up system resources.
    /// </summary>
    public sealed class AlertThresholdALC
    {
        /// <summary>
        /// The name for the resource ID column
        /// </summary>
        private const string ColResID = "ResID";

        /// <summary>
        /// The name for the resource name column
        /// </summary>
        private const string ColResName = "ResourceName";

        /// <summary>
        /// The name for the resource long name column
        /// </summary>
        private const string ColResLongName = "ResourceLongName";

        /// <summary>
        /// The name for the resource group longn name column
        /// </summary>
        private const string ColResGroup = "ResourceGroup";

        /// <summary>
        /// The name for the attribute id column
        /// </summary>
        private const string ColAttrID = "AttrID";

        /// <summary>
        /// The name for the attribute name column
        /// </summary>
        private const string ColAttrName = "AttributeName";

        /// <summary>
        /// The name for the attribute help text column
        /// </summary>
        private const string ColAttrHelpText = "AttributeHelpText";

        /// <summary>
        /// The name for the attribute data type column
        /// </summary>
        private const string ColAttrDataType = "AttributeDataType";

        /// <summary>
        /// The name for the log type name column
        /// </summary>
        private const string ColLogTypeName = "LogTypeName";

        /// <summary>
        /// The name for the log type display name column
        /// </summary>
        private const string ColLogTypeDisplayName = "LogTypeDisplayName";

        /// <summary>
        /// The name for the log type description column
        /// </summary>
        private const string ColLogTypeDescription = "LogTypeDescription";

        /// <summary>
        /// The name for the context name column
        /// </summary>
        private const string ColContextName = "ContextName";

        /// <summary>
        /// The name for the context column
        /// </summary>
        private const string ColContext = "Context";

        /// <summary>
        /// The name for the time stamp column
        /// </summary>
        private const string ColTimeStamp = "TimeStamp";

        /// <summary>
        /// The name for the value column
        /// </summary>
        private const string ColValue = "Value";

        /// <summary>
        /// The name for the severity column
        /// </summary>
        private const string ColSeverity = "Severity";

        /// <summary>
        /// The name for the what to do column
        /// </summary>
        private const string ColWhatToDo = "WhatToDo";

        /// <summary>
        /// The name for the latest value time column
        /// </summary>
        private const string ColLatestValueTime = "LatestValueTime";

        /// <summary>
        /// The name for the resource criteria column
        /// </summary>
        private const string ColResourceCriteria = "ResourceCriteria";

        /// <summary>
        /// The name for the context regex column
        /// </summary>
        private const string ColContextRegex = "ContextRegex";

        /// <summary>
        /// The name for the time slot name column
        /// </summary>
        private const string ColTimeSlotName = "TimeSlotName";

        /// <summary>
        /// The name for the red severity column
        /// </summary>
        private const string ColRedSev = "RedSev";

        /// <summary>
        /// The name for the red operator column
        /// </summary>
        private const string ColRedOperator = "RedOperator";

        /// <summary>
        /// The name for the red threshold column
        /// </summary>
        private const string ColRedThreshold = "RedThreshold";

        /// <summary>
        /// The name for the orange severity column
        /// </summary>
        private const string ColOrangeSev = "OrangeSev";

        /// <summary>
        /// The name for the orange operator column
        /// </summary>
        private const string ColOrangeOperator = "OrangeOperator";

        /// <summary>
        /// The name for the orange threshold column
        /// </summary>
        private const string ColOrangeThreshold = "OrangeThreshold";

        /// <summary>
        /// The name for the yellow severity column
        /// </summary>
        private const string ColYellowSev = "YellowSev";

        /// <summary>
        /// The name for the yellow operator column
        /// </summary>
        private const string ColYellowOperator = "YellowOperator";

        /// <summary>
        /// The name for the yellow threshold column
        /// </summary>
        private const string ColYellowThreshold = "YellowThreshold";

        /// <summary>
        /// The name for the extent name column
        /// </summary>
        private const string ColExtentName = "ExtentName";

        /// <summary>
        /// The name for the extent desc column
        /// </summary>
        private const string ColExtentDesc = "ExtentDesc";

        /// <summary>
        /// The name for the extent column
        /// </summary>
        private const string ColExtent = "Extent";

        /// <summary>
        /// The name for the snooze column
        /// </summary>
        private const string ColSnooze = "Snooze";

        /// <summary>
        /// The name for the alert last updated at column
        /// </summary>
        private const string ColLastUpdated = "AlertLastUpdated";

        /// <summary>
        /// The cache of tables already built, keyed by method name and arguments
        /// </summary>
        private readonly Dictionary<string, DataTable> _cache = new Dictionary<string, DataTable>();

        /// <summary>
        /// Returns a datatable containing basic information for a log that we will
        /// need on the alert review and confirmation pages.
        /// </summary>
        /// <remarks>
        /// The method will return the following columns:
        /// 1. ResourceId, ResourceName, ResourceLongName, ResourceGroup
        /// 2. AttributeID, AttributeName, AttributeHelpText
        /// 3. LogTypeName, LogTypeDisplayName, LogTypeDescription, ContextName
        /// 4. Context, TimeStamp, Value, Severity
        /// 
        /// The method will also create and return an empty datatable if it fails
        /// to find anything in the cache, datasource or client cache.
        /// </remarks>
        /// <param name="resID">the resource id</param>
        /// <param name="attrID">the attribute id</param>
        /// <param name="context">the context for this log</param>
        /// <param name="timeStamp">the time stamp for this log</param>
        /// <param name="value">the alerted value</param>
        /// <param name="severity">the alerted value's severity</param>
        /// <returns>a table of basic info used throughout alert review and confirm</returns>
        public DataTable GetBasicData(int resID, int attrID, string context, DateTime timeStamp, string value, short severity)
        {
            // The key holds every argument, so each distinct call gets its own table. A later call
            // with the same arguments gets back this same DataTable instance, not a copy. A null
            // context becomes an empty segment in the joined key.
            object[] key = new object[] { resID, attrID, context, severity, value, timeStamp };
            var keyString = string.Format("GetBasicData.{0}", string.Join(".", key));
            // Entries live as long as this instance. Nothing in this class ever removes or
            // replaces one.
            if (_cache.ContainsKey(keyString))
            {
                return _cache[keyString];
            }

            // The table always gets exactly one row. GetHeader, GetDetails and GetGraphData rely
            // on that when they read Rows[0].
            var returnTable = new DataTable();
            returnTable.Columns.Add(ColResID, typeof(int));
            returnTable.Columns.Add(ColResName,typeof(string));
            returnTable.Columns.Add(ColResLongName, typeof(string));
            returnTable.Columns.Add(ColResGroup, typeof(string));
            returnTable.Columns.Add(ColAttrID, typeof(int));
            returnTable.Columns.Add(ColAttrName, typeof(string));
            returnTable.Columns.Add(ColAttrHelpText, typeof(string));
            returnTable.Columns.Add(ColAttrDataType, typeof(string));
            returnTable.Columns.Add(ColLogTypeName, typeof(string));
            returnTable.Columns.Add(ColLogTypeDisplayName, typeof(string));
            returnTable.Columns.Add(ColLogTypeDescription, typeof(string));
            returnTable.Columns.Add(ColContextName, typeof(string));
            returnTable.Columns.Add(ColContext, typeof(string));
            // The column is marked UTC so the time stamp is stored and serialized as UTC rather
            // than in the server's local zone.
            returnTable.Columns.Add(new DataColumn(ColTimeStamp, typeof(DateTime)) { DateTimeMode = DataSetDateTime.Utc });
            returnTable.Columns.Add(ColValue, typeof(string));
            returnTable.Columns.Add(ColSeverity, typeof(short));

            // The row is filled completely before it is added to the table.
            DataRow thisRow = returnTable.NewRow();
            thisRow[ColResID] = resID;

            ResourceDS.ResourceRow resourceRow;
            // When the resource is not found, the name, long name and group columns stay DBNull.
            if (ResourceCacheAccessor.TryBy(resID, out resourceRow))
            {
                thisRow[ColResName] = resourceRow.DisplayName;
                thisRow[ColResLongName] = resourceRow.LongName;
                thisRow[ColResGroup] = resourceRow.ResourceGroupForDisplay;
            }

            // Data needed from the view, Attribute, and LogType
            thisRow[ColAttrID] = attrID;
            // The attribute's log type fields come from its parent LogTypeRow.
            LogTypeDS.AttributeRow attrRow = LogTypeDAC.GetInstance().GetAttributes().FindByID(attrID);
            // An unknown attribute leaves the name and log type columns as empty strings rather
            // than DBNull. GetHeader casts those columns straight to string.
            if (attrRow != null)
            {
                thisRow[ColAttrName] = attrRow.DisplayName;
                thisRow[ColAttrHelpText] = attrRow.HelpText;
                thisRow[ColAttrDataType] = attrRow.DataType;
                thisRow[ColLogTypeName] = attrRow.LogTypeRow.Name;
                thisRow[ColLogTypeDisplayName] = attrRow.LogTypeRow.DisplayName;
                thisRow[ColLogTypeDescription] = attrRow.LogTypeRow.Description;
                thisRow[ColContextName] = attrRow.LogTypeRow.ContextName;
            }
            else
            {
                thisRow[ColAttrName] = string.Empty;
                thisRow[ColAttrHelpText] = string.Empty;
                thisRow[ColLogTypeName] = string.Empty;
                thisRow[ColLogTypeDisplayName] = string.Empty;
                thisRow[ColLogTypeDescription] = string.Empty;
                thisRow[ColContextName] = string.Empty;
            }

            // Data from the method parameters
            thisRow[ColContext] = context;
            // The severity, value and time stamp are stored exactly as passed in and are not
            // checked against any log data.
            thisRow[ColSeverity] = severity;
            thisRow[ColValue] = value;
            thisRow[ColTimeStamp] = timeStamp;

            // Now add the row to the table, cache the table, and return
            returnTable.Rows.Add(thisRow);
            // The table goes into the cache before it is returned. Callers that change it would
            // change what later hits return.
            _cache.Add(keyString, returnTable);
            return returnTable;
        }

        /// <summary>
        /// Retrieves header information for a particular alert.
        /// </summary>
        /// <remarks>
        /// This method returns all the values returned by GetBasicData()\
        /// along with a "what to do" instructions column.
        /// </remarks>
        /// <param name="resID">the resource ID</param>
        /// <param name="attrID">the attribute ID</param>
        /// <param name="context">the context for this log</param>
        /// <param name="timeStamp">the time stamp for this log</param>
        /// <param name="value">the value that caused the alert</param>
        /// <param name="severity">the severity of the value</param>
        /// <param name="currentAlertID">the id of the alert</param>
        /// <param name="alertSeverityID">the resulting data is dependent upon this alert severity if it's not null</param>
        /// <returns>A table of alert header information</returns>
        public DataTable GetHeader(int resID, int attrID, string context, DateTime timeStamp, string value, short severity, int currentAlertID, int? alertSeverityID)
        {
            // A null alertSeverityID is keyed as 0. The "GetHeaderData" prefix keeps these keys
            // apart from GetBasicData keys in the shared dictionary.
            object[] key = new object[] { resID, attrID, context, severity, value, timeStamp, alertSeverityID.GetValueOrDefault() };
            var cacheKey = string.Format("GetHeaderData.{0}", string.Join(".", key));
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }

            // This is a copy so that adding the WhatToDo column does not alter the cached basic
            // table. GetDetails and GetGraphData also build on that table.
            DataTable returnTable = GetBasicData(resID, attrID, context, timeStamp, value, severity).Copy();
            returnTable.Columns.Add(ColWhatToDo, typeof(string));
            // GetBasicData always supplies one row.
            if (returnTable.Rows.Count > 0)
            {
                DataRow thisRow = returnTable.Rows[0];
                if (alertSeverityID.HasValue)
                {
                    AlertDAC alertDAC = AlertDAC.GetInstance();
                    // The severity row may have been deleted since the alert was raised, so a
                    // missing row gets its own message below.
                    AlertDefinitionDS.AlertSeverityRow severityRow = alertDAC.GetAlertDefinitionDS().AlertSeverity.FindByAlertSvrID(alertSeverityID.Value);
                    if (severityRow != null)
                    {
                        // The severity code's ColorCode fills the Severity macro. The code is
                        // looked up by the alerted severity, not by the severity row.
                        ApplicationData.StandAloneTables.SeverityCodeRow traitRow = alertDAC.GetSeverityCodes().FindBySeverity(severity);
                        var mv = new MacroValues
                        {
                            AlertID = currentAlertID,
                            ResourceID = resID,
                            AttributeID = attrID,
                            ResourceName = thisRow[ColResName].ToString(),
                            LongResourceName = thisRow[ColResLongName].ToString(),
                            LogTypeName = (string)thisRow[ColLogTypeName],
                            LogTypeDescription = (string)thisRow[ColLogTypeDescription],
                            AttributeName = (string)thisRow[ColAttrName],
                            AttributeDescription = (string)thisRow[ColAttrHelpText],
                            AttributeValue = value,
                            Context = context,
                            Severity = traitRow.ColorCode,
                            Threshold = severityRow.ThresholdForDisplay
                        };
                        // The configured WhatToDo text goes through ProcessMacros with the values
                        // gathered above.
                        thisRow[ColWhatToDo] = mv.ProcessMacros(severityRow.WhatToDo);
                    }
                    else 
                    {
                        // Here the alert names a severity row that no longer exists.
                        thisRow[ColWhatToDo] = "The thresholds that triggered this alert have been deleted.";
                    }
                }
                else
                { 
                    // Here no alert severity was given at all.
                    thisRow[ColWhatToDo] = "This data no longer matches a configured alert threshold.";
                }
            }

            // The copy is cached under the header key. The basic table it came from stays cached
            // on its own.
            _cache.Add(cacheKey, returnTable);
            return returnTable;
        }

        /// <summary>
        /// Retrieves complete information for a particular alert.
        /// </summary>
        /// <param name="resID">resource id</param>
        /// <param name="attrID">attribute id</param>
        /// <param name="context">context for this log</param>
        /// <param name="timeStamp">time of the log</param>
        /// <param name="value">value that caused the alert</param>
        /// <param name="severity">severity of the value</param>
        /// <returns>table of the basic alert information along with the time of the latest value</returns>
        public DataTable GetDetails(int resID, int attrID, string context, DateTime timeStamp, string value, short severity)
        {
            // Build a key
            object[] key = new object[] { resID, attrID, context, severity, value, timeStamp };
            // The "GetDetails" prefix keeps these keys apart from GetBasicData keys, even though
            // the arguments are the same.
            var cacheKey = string.Format("GetDetails.{0}", string.Join(".", key));
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }

            // This is a copy so that adding LatestValueTime does not alter the shared cached basic
            // table.
            DataTable returnTable = GetBasicData(resID, attrID, context, timeStamp, value, severity).Copy();
            returnTable.Columns.Add(new DataColumn(ColLatestValueTime, typeof(DateTime)) { DateTimeMode = DataSetDateTime.Utc });
            if (returnTable.Rows.Count > 0)
            {
                DataRow thisRow = returnTable.Rows[0];
                // With a null alert id this call is cached under a key whose alert segment is
                // empty.
                DataTable latestValuesTable = GetLatestValues(null, context, attrID, resID);
                // When no latest value matches the attribute, LatestValueTime stays DBNull.
                if (latestValuesTable.Rows.Cast<DataRow>().Any(r => (int)r[ColAttrID] == attrID))
                {
                    DataRow attrValue = latestValuesTable.Rows.Cast<DataRow>().FirstOrDefault(r => (int)r[ColAttrID] == attrID);
                    thisRow[ColLatestValueTime] = (DateTime)attrValue[ColLatestValueTime];
                }
            }

            _cache.Add(cacheKey, returnTable);
            return returnTable;
        }

        /// <summary>
        /// Retrieves all attributes and values matching a timestamp
        /// </summary>
        /// <param name="attributeID">id of the attribute</param>
        /// <param name="context">context for this log</param>
        /// <param name="resourceID">resource id</param>
        /// <param name="timeStamp">timestamp of the log</param>
        /// <returns>DataTable containing ResourceID, AttributeID, ContextName, Context, TimeStamp, DataType, Value, Severity columns</returns>
        public DataTable GetValuesAtTimeStamp(int attributeID, string context, int resourceID, DateTime timeStamp)
        {
            // A null severity puts an empty last segment in the cache key. That key is separate
            // from the key for any given severity.
            return this.GetValuesAtTimeStamp(attributeID, context, resourceID, timeStamp, null);
        }

        /// <summary>
        /// Retrieves all attributes and values matching a timestamp
        /// </summary>
        /// <param name="attributeID">id of the attribute</param>
        /// <param name="context">context for this log</param>
        /// <param name="resourceID">resource id</param>
        /// <param name="timeStamp">timestamp of the log</param>
        /// <param name="severity">(optional) specify a value for the severity</param>
        /// <returns>DataTable containing ResourceID, AttributeID, ContextName, Context, TimeStamp, DataType, Value, Severity columns</returns>
        public DataTable GetValuesAtTimeStamp(int attributeID, string context, int resourceID, DateTime timeStamp, short? severity)
        {
            // The key is built from the formatted arguments. The time stamp is formatted with the
            // current culture's default pattern.
            string cacheKey = string.Format("GetValuesAtTimeStamp.{0}.{1}.{2}.{3}.{4}", attributeID, context, resourceID, timeStamp, severity);
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }

            LogDataDAC dac = LogDataDAC.GetInstance();
            DataTable returnVal = dac.GetValuesAtTimeStamp(attributeID, context, resourceID, timeStamp, severity);
            // The table from the data access layer is cached and shared as is. Every caller with
            // the same arguments gets the same instance.
            _cache.Add(cacheKey, returnVal);
            return returnVal;
        }

        /// <summary>
        /// Retrieves the latest values for an alert
        /// </summary>
        /// <param name="alertID">the alert id</param>
        /// <param name="context">context for this log</param>
        /// <param name="attributeID">id of the attribute</param>
        /// <param name="resourceID">resource id</param>
        /// <returns>DataTable containing AttributeID, Value, LatestValueTime columns</returns>
        public DataTable GetLatestValues(int? alertID, string context, int attributeID, int resourceID)
        {
            // A null alertID formats as an empty segment. For example, (null, "C", 5, 9) gives
            // "GetLatestValues..C.5.9".
            string cacheKey = string.Format("GetLatestValues.{0}.{1}.{2}.{3}", alertID, context, attributeID, resourceID);
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }

            LogDataDAC dac = LogDataDAC.GetInstance();
            DataTable returnVal = dac.GetLatestValuesForAlert(alertID, context, attributeID, resourceID);
            _cache.Add(cacheKey, returnVal);
            return returnVal;
        }

        /// <summary>
        /// Returns the data for currently active alerts.
        /// </summary>
        /// <param name="alertID">id of the alert</param>
        /// <returns>Datatable filled with data or empty</returns>
        public DataTable GetActiveAlert(int alertID)
        {
            string cacheKey = string.Format("GetActiveAlert.{0}", alertID);
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }
            
            DataTable returnVal = new DataTable();
            // Ids of zero or below skip the lookup. The caller then gets a table with no columns
            // or rows, and that empty table is cached too.
            if (alertID > 0)
            {
                returnVal = AlertDAC.GetInstance().GetCurrentAlert(alertID);
            }
            
            _cache.Add(cacheKey, returnVal);
            return returnVal;
        }

        /// <summary>
        /// Returns the values that caused the currently unsatisfied alerts.
        /// </summary>
        /// <param name="alertID">id of the alert</param>
        /// <returns>Datatable filled with data or empty</returns>
        public DataTable GetSatisfiedSinceValues(int alertID)
        {
            string cacheKey = string.Format("GetSatisfiedSinceValues.{0}", alertID);
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }

            DataTable returnVal = new DataTable();
            // Ids of zero or below give a cached table with no columns or rows.
            if (alertID > 0)
            {
                returnVal = LogDataDAC.GetInstance().GetSatisfiedSinceValuesForAlert(alertID);
            }

            _cache.Add(cacheKey, returnVal);
            return returnVal;
        }

        /// <summary>
        /// Returns the last values that caused the current satisifed alerts.
        /// </summary>
        /// <param name="alertID">the id of the alert</param>
        /// <returns>Datatable filled with data or empty</returns>
        public DataTable GetLastSatisfiedValues(int alertID)
        {
            string cacheKey = string.Format("GetLastSatisfiedValues.{0}", alertID);
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }

            DataTable returnVal = new DataTable();
            // Ids of zero or below give a cached table with no columns or rows.
            if (alertID > 0)
            {
                returnVal = LogDataDAC.GetInstance().GetLastSatisfiedValuesForAlert(alertID);
            }

            _cache.Add(cacheKey, returnVal);
            return returnVal;
        }

        /// <summary>
        /// Retrieves graph data for use within Operations service.
        /// </summary>
        /// <param name="resID">resource id</param>
        /// <param name="attrID">attribute id</param>
        /// <param name="context">context for this log</param>
        /// <param name="timeStamp">time of the log</param>
        /// <param name="value">value that caused the alert</param>
        /// <param name="severity">severity of the value</param>
        /// <param name="alertSeverityID">unique id of the alert severity row</param>
        /// <returns>data for graph data containing the columns: ResID,ResourceName,ResourceLongName,ResourceGroup,AttrID,
        /// AttributeName,AttributeHelpText,AttributeDataType,LogTypeName,LogTypeDisplayName,LogTypeDescription,ContextName,
        /// Context,TimeStamp,Value,Severity,YellowThreshold,OrangeThreshold,RedThreshold</returns>
        public DataTable GetGraphData(int resID, int attrID, string context, DateTime timeStamp, string value, short severity, int? alertSeverityID)
        {
            // Build a key
            object[] key = new object[] { resID, attrID, context, severity, value, timeStamp, alertSeverityID.GetValueOrDefault() };
            // A null alertSeverityID is keyed as 0.
            var cacheKey = string.Format("GetGraphData.{0}", string.Join(".", key));
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }

            // This is a copy so that the three threshold columns are not added to the cached basic
            // table.
            DataTable returnTable = GetBasicData(resID, attrID, context, timeStamp, value, severity).Copy();
            // Thresholds are kept as strings, as they come from GetAlertThresholdInfo.
            returnTable.Columns.Add(ColYellowThreshold, typeof(string));
            returnTable.Columns.Add(ColOrangeThreshold, typeof(string));
            returnTable.Columns.Add(ColRedThreshold, typeof(string));

            if (returnTable.Rows.Count > 0)
            {
                DataRow thisRow = returnTable.Rows[0];
                if (alertSeverityID.HasValue)
                {
                    // This reuses GetAlertThresholdInfo's cached table.
                    DataTable thresholdInfoTable = GetAlertThresholdInfo(alertSeverityID);
                    // GetAlertThresholdInfo returns no rows when the severity row is missing. The
                    // thresholds then stay DBNull.
                    if (thresholdInfoTable.Rows.Count > 0)
                    {
                        DataRow info = thresholdInfoTable.Rows[0];
                        // A colour with no severity row in the time slot copies DBNull across.
                        thisRow[ColYellowThreshold] = info[ColYellowThreshold];
                        thisRow[ColOrangeThreshold] = info[ColOrangeThreshold];
                        thisRow[ColRedThreshold] = info[ColRedThreshold];
                    }
                }
            }

            _cache.Add(cacheKey, returnTable);
            return returnTable;
        }

        /// <summary>
        /// Returns all of the time slots
        /// </summary>
        /// <param name="alertSeverityID">the data is dependent upon this alert severity if the value is not null</param>
        /// <returns>List of TimeSlotDetailRow objects. If it is null or simply doesn't have an associated timeslot, it will be empty list</returns>
        public List<TimeSlotDS.TimeSlotDetailRow> GetTimeslots(int? alertSeverityID)
        {
            // Make sure that the severity has a timeslot ID
            if (alertSeverityID.HasValue)
            {
                // Nothing here is cached. Each call builds a new list from the shared time slot
                // details.
                AlertDefinitionDS.AlertSeverityRow altSvr = AlertDAC.GetInstance().GetAlertDefinitionDS().AlertSeverity.FindByAlertSvrID(alertSeverityID.Value);
                // An unknown severity row, or one whose time slot has no TimeSlotID, gives an
                // empty list.
                if (altSvr != null && !altSvr.AlertTimeSlotRow.IsTimeSlotIDNull())
                {
                    // if it does, then look for the timeslot in the shared cache
                    return TimeSlotDAC.GetInstance().GetTimeSlotDetails().Where(tds => tds.TimeSlotID == altSvr.AlertTimeSlotRow.TimeSlotID).ToList();
                }
            }

            // Callers always get a list, never null.
            return new List<TimeSlotDS.TimeSlotDetailRow>();
        }

        /// <summary>
        /// Retrieves information for thresholds and display.
        /// </summary>
        /// <param name="alertSeverityID">unique id of the alert severity row</param>
        /// <returns>table of data for alert review thresholds containing the set of columns: AttributeName,AttributeHelpText,AttrID,ResourceCriteria,
        /// ContextName,ContextRegex,TimeSlotName,RedSev,RedOperator,RedThreshold,OrangeSev,OrangeOperator,OrangeThreshold,YellowSev,
        /// YellowOperator,YellowThreshold,ExtentName,ExtentDesc,Extent,Snooze,WhatToDo,Severity,AlertLastUpdated</returns>
        public DataTable GetAlertThresholdInfo(int? alertSeverityID)
        {
            // build a key
            object[] key = new object[] { alertSeverityID.GetValueOrDefault() };
            // A null alertSeverityID is keyed as 0.
            var cacheKey = string.Format("GetAlertThresholdInfo.{0}", string.Join(".", key));
            if (_cache.ContainsKey(cacheKey))
            {
                return _cache[cacheKey];
            }

            DataTable returnTable = new DataTable();
            returnTable.Columns.Add(ColAttrName, typeof(string));
            returnTable.Columns.Add(ColAttrHelpText, typeof(string));
            returnTable.Columns.Add(ColAttrID, typeof(int));
            returnTable.Columns.Add(ColResourceCriteria, typeof(string));
            returnTable.Columns.Add(ColContextName, typeof(string));
            returnTable.Columns.Add(ColContextRegex, typeof(string));
            returnTable.Columns.Add(ColTimeSlotName, typeof(string));
            returnTable.Columns.Add(ColRedSev, typeof(string));
            returnTable.Columns.Add(ColRedOperator, typeof(string));
            returnTable.Columns.Add(ColRedThreshold, typeof(string));
            returnTable.Columns.Add(ColOrangeSev, typeof(string));
            returnTable.Columns.Add(ColOrangeOperator, typeof(string));
            returnTable.Columns.Add(ColOrangeThreshold, typeof(string));
            returnTable.Columns.Add(ColYellowSev, typeof(string));
            returnTable.Columns.Add(ColYellowOperator, typeof(string));
            returnTable.Columns.Add(ColYellowThreshold, typeof(string));
            returnTable.Columns.Add(ColExtentName, typeof(string));
            returnTable.Columns.Add(ColExtentDesc, typeof(string));
            returnTable.Columns.Add(ColExtent, typeof(int));
            returnTable.Columns.Add(ColSnooze, typeof(int));
            returnTable.Columns.Add(ColWhatToDo, typeof(string));
            returnTable.Columns.Add(ColSeverity, typeof(int));
            // The table has this column set even when no row is added.
            returnTable.Columns.Add(new DataColumn(ColLastUpdated, typeof(DateTime)) { DateTimeMode = DataSetDateTime.Utc });

            AlertDefinitionDS.AlertAttributeRow alertAttribute = null;
            LogTypeDS.AttributeRow logTypeAttributeRow = null;

            AlertDefinitionDS.AlertSeverityRow alertSeverityRow = null;
            if (alertSeverityID.HasValue)
            {
                alertSeverityRow = AlertDAC.GetInstance().GetAlertDefinitionDS().AlertSeverity.FindByAlertSvrID((int)alertSeverityID);
            }

            // An unknown or null severity id gives a table with columns but no rows. That empty
            // table is cached too.
            if (alertSeverityRow != null)
            {
                DataRow thisRow = returnTable.NewRow();
                // The chain runs severity row to time slot, then context, then alert attribute,
                // following parent rows.
                alertAttribute = alertSeverityRow.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow;

                // Retrieve the "modified at" date by iterating through all the 
                // timeslot, context, attribute, and severities to determine which one is the most recent.
                List<DateTime> dates = new List<DateTime> 
                { 
                    alertSeverityRow.AlertTimeSlotRow.LastUpdateAt,
                    alertSeverityRow.AlertTimeSlotRow.AlertContextRow.LastUpdateAt,
                    alertSeverityRow.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.LastUpdateAt                    
                };
                // Sibling severities under the same time slot count as well. If the time slot
                // changed at 09:00 and a sibling severity at 11:00, 11:00 is shown.
                dates.AddRange(alertSeverityRow.AlertTimeSlotRow.GetAlertSeverityRows().Select(s => s.LastUpdateAt));
                // The list always holds at least three dates, so Max has values to compare.
                thisRow[ColLastUpdated] = dates.Max();

                // Set the Context Regex
                thisRow[ColContextRegex] = alertSeverityRow.AlertTimeSlotRow.AlertContextRow.Context;
                // The attribute id is set whether or not the log type lookup below finds the
                // attribute.
                thisRow[ColAttrID] = alertAttribute.AttrID;
                
                // Get the Log Type attribute id row for the attribute id, since it's stored as an alert attribute.
                logTypeAttributeRow = LogTypeDAC.GetInstance().GetAttributes().FindByID(alertAttribute.AttrID);

                // Without a log type attribute row, the name, help text and context name stay
                // DBNull.
                if (logTypeAttributeRow != null)
                {
                    thisRow[ColAttrName] = logTypeAttributeRow.DisplayName;
                    thisRow[ColAttrHelpText] = logTypeAttributeRow.HelpText;
                    thisRow[ColContextName] = logTypeAttributeRow.LogTypeRow.ContextName;
                }

                // The criteria order is a specific resource first, then a resource group, then
                // every resource of the log type's resource type.
                if (!alertAttribute.IsResIDNull())
                {
                    // By is used here rather than TryBy, so the resource row is taken to exist.
                    ResourceDS.ResourceRow resRow = ResourceCacheAccessor.By(alertAttribute.ResID);
                    thisRow[ColResourceCriteria] = resRow.DisplayName + " (Resource)";
                }
                else if (!alertAttribute.IsResGroupNull())
                {
                    thisRow[ColResourceCriteria] = alertAttribute.ResGroup + " (Group)";
                }
                else if (logTypeAttributeRow != null)
                {
                    // For example, a resource type named "Database" gives "All Database
                    // resources".
                    thisRow[ColResourceCriteria] = "All " + ResourceDAC.GetInstance().GetResourceTypes().FindByID(logTypeAttributeRow.LogTypeRow.ResourceTypeID).Name + " resources";
                }

                // Set the Time Slot name
                if (alertSeverityRow.AlertTimeSlotRow.IsTimeSlotIDNull())
                {
                    // A time slot row without a TimeSlotID applies at all times.
                    thisRow[ColTimeSlotName] = "[All Time]";
                }
                else
                {
                    // A TimeSlotID whose slot no longer exists is reported as missing rather than
                    // left blank.
                    TimeSlotDS.TimeSlotRow slotRow = TimeSlotDAC.GetInstance().GetTimeSlots().FindByTimeSlotID(alertSeverityRow.AlertTimeSlotRow.TimeSlotID);
                    if (slotRow != null)
                    {
                        thisRow[ColTimeSlotName] = slotRow.Name;
                    }
                    else
                    {
                        thisRow[ColTimeSlotName] = "Missing timeslot information";
                    }
                }

                // Set the severities
                foreach (AlertDefinitionDS.AlertSeverityRow severity in alertSeverityRow.AlertTimeSlotRow.GetAlertSeverityRows())
                {
                    // Every severity row of the time slot is placed by its code. Code 10 fills the
                    // red columns, 7 the orange and 4 the yellow, and other codes are ignored. If
                    // two rows share a code, the later one overwrites the earlier.
                    if (severity.Severity == 10)
                    {
                        thisRow[ColRedSev] = severity.Severity;
                        thisRow[ColRedOperator] = severity.Operator;
                        thisRow[ColRedThreshold] = severity.Threshold;
                    }
                    else if (severity.Severity == 7)
                    {
                        thisRow[ColOrangeSev] = severity.Severity;
                        thisRow[ColOrangeOperator] = severity.Operator;
                        thisRow[ColOrangeThreshold] = severity.Threshold;
                    }
                    else if (severity.Severity == 4)
                    {
                        thisRow[ColYellowSev] = severity.Severity;
                        thisRow[ColYellowOperator] = severity.Operator;
                        thisRow[ColYellowThreshold] = severity.Threshold;
                    }

                    // The extent wording depends only on the log type, so each pass writes the
                    // same text. Event log types count consecutive measurements, and others count
                    // minutes.
                    if (logTypeAttributeRow != null && logTypeAttributeRow.LogTypeRow.IsEvent)
                    {
                        thisRow[ColExtentName] = "Occurrences";
                        thisRow[ColExtentDesc] = "Number of consecutive measurements condition must be satisfied before alert is triggered";
                    }
                    else
                    {
                        thisRow[ColExtentName] = "Duration";
                        thisRow[ColExtentDesc] = "Minutes condition must be satisfied before alert is triggered";
                    }
                }

                // Now the individual severity rows are done. The following can be
                // done from any severity row.
                thisRow[ColWhatToDo] = alertSeverityRow.WhatToDo;
                // Severity, Extent and Snooze come from the requested severity row alone, not from
                // its siblings.
                thisRow[ColSeverity] = alertSeverityRow.Severity;
                thisRow[ColExtent] = alertSeverityRow.Extent;
                thisRow[ColSnooze] = alertSeverityRow.Snooze;
                // The row is added only after every column above has been set.
                returnTable.Rows.Add(thisRow);
            }

            // The result is cached whether or not a row was added.
            _cache.Add(cacheKey, returnTable);
            return returnTable;
        }
    }
}
