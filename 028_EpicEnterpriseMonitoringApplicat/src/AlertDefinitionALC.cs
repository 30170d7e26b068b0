using System;
using System.Collections.Generic;
using System.Data;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// Memphis alert definition logic layer.
    /// </summary>
    public static class AlertDefinitionALC
    {
        #region Operator strings

        /// <summary>
        /// The word forms below are accepted as input by ConvertStringToOperatorEnum, so changing
        /// them changes which strings it recognises.
        /// </summary>
        private const string OperatorMatches = "Matches";
        private const string OperatorNotEquals = "Not Equals";
        private const string OperatorEquals = "Equals";
        private const string OperatorIsEmpty = "Is Empty";
        private const string OperatorIsNotEmpty = "Is Not Empty";
        private const string OperatorGreaterThan = "Greater than";
        private const string OperatorGreaterThanOrEqualTo = "Greater than or equal to";
        private const string OperatorLessThan = "Less than";
        private const string OperatorLessThanOrEqualTo = "Less than or equal to";
        private const string OperatorDoesNotEqual = "Does not equal";        
        private const string OperatorTimeStampAge = "Age >=";

        // The following are stored in the database
        private const string OperatorLessThanDatabase = "<";
        /// <summary>
        /// These symbols, together with the one above, are matched against operator strings already
        /// stored, so changing any of them stops existing stored values from converting.
        /// </summary>
        private const string OperatorLessThanOrEqualToDatabase = "<=";
        private const string OperatorGreaterThanDatabase = ">";
        private const string OperatorGreaterThanOrEqualToDatabase = ">=";
        private const string OperatorDoesNotEqualDatabase = "!=";
        private const string OperatorEqualsDatabase = "=";
        private const string OperatorIsEmptyDatabase = "?";
        private const string OperatorIsNotEmptyDatabase = "!?";
        private const string OperatorMatchesDatabase = "$";
        private const string OperatorTimeStampAgeDatabase = "t>=";

        #endregion

        /// <summary>
        /// Returns the alert definition settings for all alert definitions of an attribute for editing.
        /// </summary>
        /// <param name="attributeID">Attribute ID to return alert settings for.</param>
        /// <param name="user">Current Memphis user.</param>
        /// <param name="session">Current session.</param>
        /// <param name="mode">Specifies what type of lock to acquire.</param>
        /// <returns>Alert settings for the specified attribute suitable for editing, or null if no such settings are present.</returns>
        public static AlertDefinitionDS GetDataForEditing(int attributeID, string user, string session, LockAcquisitionMode mode)
        {
            // Resource ID 0 is passed for the all-definitions case described in the summary.
            return GetDataForEditing(attributeID, 0, user, session, mode);
        }

        /// <summary>
        /// Returns the alert definition settings for a specific alert definition for editing.
        /// </summary>
        /// <param name="attributeID">Attribute ID assigned to the alert definition.</param>
        /// <param name="resourceID">Optional parameter specifying a resource ID assigned to the alert definition to narrow the scope.</param>
        /// <param name="user">Current Memphis user.</param>
        /// <param name="session">Current session.</param>
        /// <param name="mode">Specifies what type of lock to acquire.</param>
        /// <returns>Alert settings for the specified attribute suitable for editing, or null if no such settings are present.</returns>
        public static AlertDefinitionDS GetDataForEditing(int attributeID, int resourceID, string user, string session, LockAcquisitionMode mode)
        {
            // The attribute is checked before the lock is taken, so an unknown attribute throws
            // UndefinedAttributeException without acquiring any lock.
            if (LogTypeDAC.GetInstance().GetAttributes().FindByID(attributeID) == null)
            {
                throw new UndefinedAttributeException(attributeID);
            }

            // The lock is taken outside the read transaction and is still held after this method
            // returns, including when null is returned. SaveData and OverwriteData release locks
            // in their finally blocks.
            AlertDAC.GetInstance().AcquireAlertDefinitionLock(attributeID, user, session, mode);

            AlertDAC alertAccess = AlertDAC.GetNewInstanceWithTransaction(IsolationLevel.ReadCommitted);
            try
            {
                AlertDefinitionDS definitions = alertAccess.SelectAlertDefinitions(attributeID, resourceID);
                alertAccess.CommitTransaction();
                return definitions;
            }
            catch
            {
                // Any read failure is swallowed and reported as null.
                alertAccess.RollbackTransaction();
                return null;
            }
        }

        /// <summary>
        /// Returns the alert definition settings for a specific alert definition for displaying only.
        /// </summary>
        /// <param name="attributeID">Attribute ID assigned to the alert definition.</param>
        /// <param name="resourceID">Optional parameter specifying a resource ID assigned to the alert definition to narrow the scope.</param>
        /// <returns>Alert settings for the specified attribute suitable for displaying, but not editing, or null if no such settings are present.</returns>
        public static AlertDefinitionDS GetDataForDisplay(int attributeID, int resourceID)
        {
            // No lock and no explicit transaction are used here, unlike GetDataForEditing.
            return AlertDAC.GetInstance().SelectAlertDefinitions(attributeID, resourceID);
        }

        /// <summary>
        /// Commits the alert settings to disk.
        /// </summary>
        /// <param name="alertDefinitionData">Alert settings to commit to disk.</param>
        /// <param name="user">Memphis user committing the alert settings to disk.</param>
        /// <param name="session">Current session.</param>        
        /// <param name="mode">Specifies what type of lock to acquire.</param>
        public static string SaveData(AlertDefinitionDS alertDefinitionData, string user, string session, LockAcquisitionMode mode)
        {
            string errorStr = "";
            if (alertDefinitionData == null)
            {
                throw new ArgumentNullException("alertDefinitionData");
            }

            // Only one set is given, so IDs come from the saved set alone, including rows marked
            // as deleted.
            List<int> attrIDs = GetDistinctAttrIDs(alertDefinitionData, null);


            //Locks are acquired this way so another user cannot partially acquire all of these locks while another user needs all of them
            //in order to make changes and gets stuck waiting for only part of the locks
            AcquireAlertDefinitionLockBatch(attrIDs, user, session, mode);
            
            AlertDAC alertAccess = AlertDAC.GetNewInstanceWithTransaction(IsolationLevel.ReadCommitted);
            try
            {
                bool dataChanged = alertAccess.SaveAlertDefinitions(alertDefinitionData);
                // The commit comes before the audit entry and the alerting update, so those run
                // only for settings that are already persisted.
                alertAccess.CommitTransaction();

                //If there is no difference between what was sent and what is in the dal, skip logging audittrail and enabling alerting
                if (dataChanged)
                {
                    LogAuditTrail(attrIDs, user);
                    EnableAlertingForLogTypes(attrIDs);
                }
            }
            catch (Exception ex)
            {
                // Save failures are not thrown. The first line of the message is returned, and an
                // empty string means success. Null input and lock acquisition failures still
                // throw, because they happen before the try.
                errorStr = ex.GetMessageFirstLineOnly();
                alertAccess.RollbackTransaction();
            }
            finally
            {
                // This block runs on success and failure alike. The cache is reset and reloaded
                // before the locks are released.
                DataAccessLayer.DataCache.AlertsCache.ResetCache();
                AlertDAC.GetInstance().EnsureCurrentDataset();
                AlertDAC.GetInstance().GetAlertDefinitionDS();
                ReleaseAlertDefinitionLockBatch(attrIDs, user, session);
            }

            return errorStr;
        }

        /// <summary>
        /// Overwrites one set of alert settings with another.  Clients may use this to effectively move an alert
        /// definition from one attribute to another or two move multiple alert definitions from one attribute to 
        /// another.  Alert settings assigned to an attribute prior to the move must be passed in to the call as 
        /// the originalData parameter.  If an attribute receiving new alert settings had prior alert settings, 
        /// those prior alert settings may be the same or different that the alert settings that are passed in to 
        /// this call.  Once this call completes, the alert settings for both attributes will exactly match what was passed
        /// in to the call.  The overall effect would be the same as if the alert settings for the attribute had been 
        /// manually changed by the engineer.
        /// </summary>
        /// <param name="originalData">Alert definition settings for the attribute prior to the move.  This will often be the alert settings 
        /// for the propagated attribute defining all of the alert settings for the alert definition.  In addition to the propagated
        /// attribute, each alert definition may optionally have associated resource IDs.</param>
        /// <param name="newData">Alert definition settings that will be applied to the attribute.</param>
        public static void OverwriteData(AlertDefinitionDS originalData, AlertDefinitionDS newData, string user, string session, LockAcquisitionMode mode)
        {
            if (originalData == null)
            {
                throw new ArgumentNullException("originalData");
            }

            if (newData == null)
            {
                throw new ArgumentNullException("newData");
            }

            // IDs from both sets are locked, so moving settings between attributes locks both the
            // source and the target.
            List<int> attrIDs = GetDistinctAttrIDs(originalData, newData);

            //Locks are acquired this way so another user cannot partially acquire all of these locks while another user needs all of them
            //in order to make changes and gets stuck waiting for only part of the locks
            AcquireAlertDefinitionLockBatch(attrIDs, user, session, mode);

            AlertDAC alertAccess = null;

            try
            {
                // This transaction is Serializable, unlike the ReadCommitted ones used elsewhere.
                // Removing the original settings and saving the new ones commit or roll back
                // together in it.
                alertAccess = AlertDAC.GetNewInstanceWithTransaction(IsolationLevel.Serializable);
                if (originalData != null)
                {
                    foreach (AlertDefinitionDS.AlertAttributeRow alertAttribute in originalData.AlertAttribute)
                    {
                        foreach (AlertDefinitionDS.AlertContextRow alertContext in alertAttribute.GetAlertContextRows())
                        {
                            foreach (AlertDefinitionDS.AlertTimeSlotRow alertTimeSlot in alertContext.GetAlertTimeSlotRows())
                            {
                                foreach (AlertDefinitionDS.AlertSeverityRow alertSeverity in alertTimeSlot.GetAlertSeverityRows())
                                {
                                    foreach (AlertDefinitionDS.AlertUserRow alertUser in alertSeverity.GetAlertUserRows())
                                    {
                                        if (!alertUser.IsAlertGroupIDNull())
                                        {
                                            AlertDefinitionDS.AlertRecipientGroupRow alertRecpGroup = originalData.AlertRecipientGroup.FindByAlertGroupID(alertUser.AlertGroupID);
                                            if (alertRecpGroup != null)
                                            {
                                                // Remove takes the group row out of the table
                                                // altogether rather than marking it deleted, so the
                                                // save below sends no delete for it.
                                                originalData.AlertRecipientGroup.RemoveAlertRecipientGroupRow(alertRecpGroup);
                                            }                                           
                                        }                                        
                                    }
                                }
                            }
                        }
                        // The child rows are walked before Delete marks the attribute row as
                        // deleted.
                        alertAttribute.Delete();
                    }
                    alertAccess.SaveAlertDefinitions(originalData);
                }

                // This runs after the original rows have been saved as deleted, so an attribute
                // present in both sets gets its new settings written after the old ones are
                // removed.
                alertAccess.SaveAlertDefinitions(newData);
                alertAccess.CommitTransaction();

            }
            catch (Exception e)
            {
                if (alertAccess != null)
                {
                    alertAccess.RollbackTransaction();
                }
                // Unlike SaveData, failures reach the caller here, and this path records no audit
                // entry and changes no alerting.
                throw e;
            }
            finally
            {
                DataAccessLayer.DataCache.AlertsCache.ResetCache();
                AlertDAC.GetInstance().EnsureCurrentDataset();
                AlertDAC.GetInstance().GetAlertDefinitionDS();
                ReleaseAlertDefinitionLockBatch(attrIDs, user, session);
            }
        }

        /// <summary>
        /// Logs an audit trail action both when current alert settings are overwritten with default settings and when new settings are committed to the DB.
        /// Alert settings may be saved not by clicking the editing Save button, but by enabling alert settings in a variety of multiple MMO dialogs.
        /// </summary>
        /// <param name="attrIDs">Attribute IDs to log actions for.</param>
        /// <param name="user">User to log an audit trail action for.</param>
        private static void LogAuditTrail(List<int> attrIDs, string user)
        {
            foreach (int attrID in attrIDs)
            {
                LogAuditTrail(attrID, user);
            }
        }

        /// <summary>
        /// Logs an audit trail action both when current alert settings are overwritten with default settings and when new settings are committed to the DB.
        /// Alert settings may be saved not by clicking the editing Save button, but by enabling alert settings in a variety of multiple MMO dialogs.
        /// </summary>
        /// <param name="attrID">Attribute ID to log the action for.</param>
        /// <param name="user">User to log an audit trail action for.</param>
        private static void LogAuditTrail(int attrID, string user)
        {
            // Every exception is swallowed, so a failed audit entry never reaches the save that
            // triggered it.
            try
            {
                // Log an audit trail action
                // Note: the SP resource ID may not be set in the DB -- we need to handle this.  In this case this code does nothing.
                ManagementAction action = MiscTableDAC.GetInstance().SelectManagementActions().GetActionByMnemonic("AlertDefEdit");
                int spResID = ResourceDAC.GetInstance().GetSPAuditResID(); 
                // A resource ID of zero or below means no audit resource is set, and then nothing
                // is logged.
                if (spResID > 0)
                {
                    // The detail text carries the attribute ID; for example, attribute 42 gives
                    // "AttrID:42".
                    SecurityDAC.GetInstance().InsertAuditTrail(user, spResID, action.ID, "AttrID:" + attrID.ToString());
                }
            }
            catch { }
            return;
        }

        /// <summary>
        /// Returns a distinct list of AttrIDs in the row collections for the AlertDefinitionDS sets passed in.
        /// </summary>
        /// <param name="set1">First AlertDefinitionDS to get AttrIDs from.</param>
        /// <param name="set2">Optional second AlertDefinitionDS to get AttrIDs from.</param>
        /// <returns>Returns a unique list of AttrIDs associated with the alert settings of the AlertDefinitionDS sets passed in.</returns>
        private static List<int> GetDistinctAttrIDs(AlertDefinitionDS set1, AlertDefinitionDS set2)
        {
            List<int> attrIDs = new List<int>();
            // Null sets are skipped, which makes the second set optional.
            foreach (AlertDefinitionDS set in new AlertDefinitionDS[] { set1, set2 })
            {
                if (set != null)
                {
                    foreach (AlertDefinitionDS.AlertAttributeRow attrRow in set.AlertAttribute)
                    {
                        int attrID = 0;
                        if (attrRow.RowState != DataRowState.Deleted)
                        {
                            attrID = attrRow.AttrID;
                        }
                        else
                        {
                            // The current values of a deleted row cannot be read in ADO.NET, so
                            // the ID is taken from the Original version. Without this, a deleted
                            // attribute would throw here and its lock would never be taken.
                            attrID = (int)attrRow["AttrID", DataRowVersion.Original];
                        }

                        // IDs of zero or below are skipped, and each ID is kept once in first-seen
                        // order; for example, rows with 7, 3, 7, 0 give [7, 3].
                        if (attrID > 0 && !attrIDs.Contains(attrID))
                        {
                            attrIDs.Add(attrID);
                        }
                    }
                }
            }
            return attrIDs;
        }

        /// <summary>
        /// Enables alerting for the log types associated with the given attributes.
        /// </summary>
        /// <param name="attrIDs">Attribute IDs whose log types should have alerting enabled.</param>
        private static void EnableAlertingForLogTypes(List<int> attrIDs)
        {
            LogTypeDAC logTypeDAC = LogTypeDAC.GetInstance();
            List<int> logTypeIDs = new List<int>();
            foreach (int attrID in attrIDs)
            {
                // Several attributes can share a log type. Each log type is collected once, so it
                // is updated once.
                int logTypeID = logTypeDAC.GetAttributes().FindByID(attrID).LogTypeID;
                if (!logTypeIDs.Contains(logTypeID))
                {
                    logTypeIDs.Add(logTypeID);
                }
            }

            foreach (int logTypeID in logTypeIDs)
            {
                logTypeDAC.UpdateLogTypeAlerting(logTypeID, false);
            }
        }

        /// <summary>
        /// Acquires locks on a set of attributeIDs.  The set of attributeIDs is sorted first and the locks are acquired in that order.
        /// If an exception is thrown while trying to acquire the locks, the transaction used to acquire them is rolled back.
        /// </summary>
        /// <param name="attributeIDs">Attribute IDs of the alert definitions to acquire locks on.</param>
        /// <param name="user">User acquiring the locks.</param>
        /// <param name="session">Session of the user acquiring the locks.</param>
        /// <param name="mode">Specifies what type of locks to acquire.</param>
        private static void AcquireAlertDefinitionLockBatch(List<int> attributeIDs, string user, string session, LockAcquisitionMode mode)
        {
            // The list is sorted in place, so the caller's list is sorted too, and its later
            // audit, alerting and release loops run in ascending ID order. Taking locks in one
            // ascending order means two batches that share IDs always request them in the same
            // sequence.
            attributeIDs.Sort();

            AlertDAC alertAccess = null;

            try
            {
                // All locks of the batch are taken in one transaction. If any acquisition throws,
                // the rollback undoes the ones already taken in it and the exception is rethrown,
                // so the caller never goes on holding only part of the set.
                alertAccess = AlertDAC.GetNewInstanceWithTransaction(IsolationLevel.ReadCommitted);
                foreach (int attributeID in attributeIDs)
                {
                    alertAccess.AcquireAlertDefinitionLock(attributeID, user, session, mode);
                }

                alertAccess.CommitTransaction();
            }
            catch (Exception e)
            {
                if (alertAccess != null)
                {
                    alertAccess.RollbackTransaction();
                }
                throw e;
            }
        }

        /// <summary>
        /// Releases locks on a set of attribute IDs.  Other than the obvious reason, the lock release is useful because other users may require
        /// a continuous time slot of locks to make modifications, so this method should always be called whenever the locks are no longer needed.
        /// </summary>
        /// <param name="attributeIDs">AtrtributeIDs to release the locks for.</param>
        /// <param name="user">User currently owning the locks.</param>
        /// <param name="session">Session of the user currently owning the locks.</param>
        private static void ReleaseAlertDefinitionLockBatch(List<int> attributeIDs, string user, string session)
        {
            AlertDAC alertAccess = AlertDAC.GetInstance();

            foreach (int attributeID in attributeIDs)
            {
                // Each release has its own try, so one failed release does not stop the remaining
                // IDs from being released.
                try
                {
                    alertAccess.ReleaseAlertDefinitionLock(attributeID, user, session);
                }
                catch
                {
                    // The preferred behavior is to release as many locks as possible and gracefully bail out upon possible release failure
                }
            }
        }
        
        /// <summary>
        /// Deterimines if the context/timestamp/value combination for an attribute causes any Severities defined for the AlertDefinitions associated with the attribute to be breached.
        /// </summary>
        /// <param name="alertDefDS">AlertDefinitionDS containing severities to test against.</param>
        /// <param name="AttributeId">Attribute that is being logged.</param>
        /// <param name="ResourceId">ResourceID that is associated with log message.</param>
        /// <param name="LogTypeId">LogTypeId that is associated with log message.</param>
        /// <param name="TimeStamp">Timestamp of the incoming log record.</param>
        /// <param name="Context">Context of the incoming log record.</param>
        /// <param name="Value">Value of the incoming log record for the attribute in question.</param>
        /// <returns>Returns the breached AlertSeverityRow for the attributeId.</returns>
        public static AlertDefinitionDS.AlertSeverityRow Test(this AlertDefinitionDS alertDefDS, int AttributeId, int ResourceId, int LogTypeId, DateTime TimeStamp, string Context, string Value)
        {
            AlertDefinitionDS.AlertSeverityRow breachedAlertSev = null;
            AlertEngine alertEngine;

            // With no alert attributes, the method returns null without consulting log types or
            // the engine.
            if (alertDefDS.AlertAttribute.Count > 0)
            {
                Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attrSevs;

                // ToUniversalTime leaves a Utc value unchanged and treats Unspecified as local
                // time, so the Kind of the incoming timestamp decides the result.
                TimeStamp = TimeStamp.ToUniversalTime();

                alertEngine = new AlertEngine(alertDefDS);

                InternalLogDS logDS = new InternalLogDS();
                InternalLogDS.LogRow row = logDS.Log.NewLogRow();
                row.TimeStamp = TimeStamp;
                row.ResID = ResourceId;
                row.LogTypeID = LogTypeId;
                row.Context = Context;

                LogTypeDAC oLogTypeDAO = LogTypeDAC.GetInstance();
                LogTypeDS.LogTypeRow logTypeRow = oLogTypeDAO.GetLogTypes().FindByID(LogTypeId);
                // A context ID is looked up only for log types without unique contexts.
                // Per-resource stores resolve the context by its text alone; the others resolve it
                // by text and log type.
                if (!logTypeRow.UniqueContext)
                {
                    if (logTypeRow.StoreTypeEnum == LogStoreType.PerResource)
                    {
                        row.CntxID = LogDataDAC.GetInstance().SelsertContext(Context).CntxID;
                    }
                    else
                    {
                        row.CntxID = LogDataDAC.GetInstance().SelsertContext(Context, LogTypeId).CntxID;
                    }
                }
                logDS.Log.AddLogRow(row);

                InternalLogDS.AttributeValueRow attriVAlueRow = logDS.AttributeValue.NewAttributeValueRow();
                attriVAlueRow.AttrID = AttributeId;

                if (oLogTypeDAO.GetAttributes().FindByID(AttributeId).DataTypeEnum == AttributeDataType.Numeric)
                {
                    //Parsed the double value using Extensions.ToDouble and then call the highest precision overload of Extensions.ToString
                    try
                    {
                        // Numeric values are parsed in import format and rewritten as a
                        // database-format string. A value that cannot be parsed raises
                        // InvalidAttributeValuesException instead of reaching the engine.
                        // Non-numeric values are passed through unchanged.
                        attriVAlueRow.Value = (Value.ToDouble(ValueLocation.Import)).ToStringEx(ValueLocation.Database);
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidAttributeValuesException(ex);
                    }
                }
                else
                {
                    attriVAlueRow.Value = Value;
                }

                // LogID is read after the log row has been added to the table, which links the
                // value row to it.
                attriVAlueRow.LogID = row.LogID;
                logDS.AttributeValue.AddAttributeValueRow(attriVAlueRow);

                attrSevs = alertEngine.Evaluate(row);
                // Null is returned when the engine reports no severities for this attribute.
                if (attrSevs != null && attrSevs.ContainsKey(AttributeId) && attrSevs[AttributeId] != null)
                {
                    // Among the breached severities the highest Severity wins, and on a tie the
                    // first in list order is returned. For example, severities 1, 3, 3 return the
                    // first row with 3.
                    breachedAlertSev = attrSevs[AttributeId].First(asr => asr.Severity == attrSevs[AttributeId].Max(asr2 => asr2.Severity));
                }
            }

            return breachedAlertSev;
        }

        /// <summary>
        /// Converts a stored or displayed operator string to the enum. Both database symbols and
        /// word forms are accepted; any other string, including null, yields Equals.
        /// </summary>
        public static ConditionOperator ConvertStringToOperatorEnum(string operatorStr)
        {
            switch (operatorStr)
            {
                case OperatorLessThanDatabase:
                    return ConditionOperator.LessThan;
                case OperatorLessThanOrEqualToDatabase:
                    return ConditionOperator.LessThanOrEqualTo;
                case OperatorGreaterThanDatabase:
                    return ConditionOperator.GreaterThan;
                case OperatorGreaterThanOrEqualToDatabase:
                    return ConditionOperator.GreaterThanOrEqualTo;
                case OperatorDoesNotEqualDatabase:
                    return ConditionOperator.NotEquals;
                case OperatorEqualsDatabase:
                    return ConditionOperator.Equals;
                case OperatorIsEmptyDatabase:
                    return ConditionOperator.IsEmpty;
                case OperatorIsNotEmptyDatabase:
                    return ConditionOperator.IsNotEmpty;
                case OperatorMatchesDatabase:
                    return ConditionOperator.Matches;
                case OperatorMatches:
                    return ConditionOperator.Matches;
                case OperatorNotEquals:
                    return ConditionOperator.NotEquals;
                case OperatorEquals:
                    return ConditionOperator.Equals;
                case OperatorIsEmpty:
                    return ConditionOperator.IsEmpty;
                case OperatorIsNotEmpty:
                    return ConditionOperator.IsNotEmpty;
                case OperatorTimeStampAgeDatabase:
                case OperatorTimeStampAge:
                    return ConditionOperator.TimeStampAge;
                default:
                    return ConditionOperator.Equals;
            }
        }
        /// <summary>
        /// Converts from the operator string found in the database to the formatted operator string that the user will see in the alert thresholds.
        /// </summary>
        /// <param name="operatorStr">Operator string found in the database.</param>
        /// <param name="dataType">Data type of the attribute.</param>
        /// <returns>String containing the human readable operator.</returns>
        public static string ConvertOperatorStringToDisplayFormat(string operatorStr, AttributeDataType dataType)
        {
            // For numeric attributes the symbols are shown as stored, except the empty checks,
            // which are shown as words. For example, ">=" stays ">=" and "?" becomes "Is Empty".
            if (dataType == AttributeDataType.Numeric)
            {
                switch (operatorStr)
                {
                    case OperatorLessThanDatabase:
                        return OperatorLessThanDatabase;
                    case OperatorLessThanOrEqualToDatabase:
                        return OperatorLessThanOrEqualToDatabase;
                    case OperatorGreaterThanDatabase:
                        return OperatorGreaterThanDatabase;
                    case OperatorGreaterThanOrEqualToDatabase:
                        return OperatorGreaterThanOrEqualToDatabase;
                    case OperatorDoesNotEqualDatabase:
                        return OperatorDoesNotEqualDatabase;
                    case OperatorEqualsDatabase:
                        return OperatorEqualsDatabase;
                    case OperatorIsEmptyDatabase:
                        return OperatorIsEmpty;
                    case OperatorIsNotEmptyDatabase:
                        return OperatorIsNotEmpty;
                }
            }
            else
            {
                // For other data types the word forms are shown; for example, "!=" becomes "Not
                // Equals" and "t>=" becomes "Age >=".
                switch (operatorStr)
                {
                    case OperatorMatchesDatabase:
                        return OperatorMatches;
                    case OperatorDoesNotEqualDatabase:
                        return OperatorNotEquals;
                    case OperatorEqualsDatabase:
                        return OperatorEquals;
                    case OperatorIsEmptyDatabase:
                        return OperatorIsEmpty;
                    case OperatorIsNotEmptyDatabase:
                        return OperatorIsNotEmpty;
                    case OperatorTimeStampAgeDatabase:
                        return OperatorTimeStampAge;
                }
            }

            // Strings not listed for the data type are returned unchanged.
            return operatorStr;
        }

        /// <summary>
        /// Converts from the operator enum used in the DataSet to the string representation of the operator.
        /// </summary>
        /// <param name="dataType">Data type of the attribute.</param>
        /// <param name="operatorEnum">ConditionOperator enum to convert to a string.</param>
        /// <returns>String containing the operator.</returns>
        public static string ConvertOperatorEnumToString(AttributeDataType dataType, ConditionOperator operatorEnum)
        {
            // Only the operators listed for the data type map to a string. For example,
            // GreaterThan on a non-numeric attribute or Matches on a numeric one returns null.
            if (dataType == AttributeDataType.Numeric)
            {
                switch (operatorEnum)
                {
                    case ConditionOperator.LessThan:
                        return OperatorLessThanDatabase;
                    case ConditionOperator.LessThanOrEqualTo:
                        return OperatorLessThanOrEqualToDatabase;
                    case ConditionOperator.GreaterThan:
                        return OperatorGreaterThanDatabase;
                    case ConditionOperator.GreaterThanOrEqualTo:
                        return OperatorGreaterThanOrEqualToDatabase;
                    case ConditionOperator.NotEquals:
                        return OperatorDoesNotEqualDatabase;
                    case ConditionOperator.Equals:
                        return OperatorEqualsDatabase;
                    case ConditionOperator.IsEmpty:
                        return OperatorIsEmpty;
                    case ConditionOperator.IsNotEmpty:
                        return OperatorIsNotEmpty;
                }
            }
            else
            {
                switch (operatorEnum)
                {
                    case ConditionOperator.Matches:
                        return OperatorMatches;
                    case ConditionOperator.NotEquals:
                        return OperatorNotEquals;
                    case ConditionOperator.Equals:
                        return OperatorEquals;
                    case ConditionOperator.IsEmpty:
                        return OperatorIsEmpty;
                    case ConditionOperator.IsNotEmpty:
                        return OperatorIsNotEmpty;
                    case ConditionOperator.TimeStampAge:
                        return OperatorTimeStampAge;
                }
            }

            return null;
        }

        /// <summary>
        /// Converts from the conditionoperator enum to the human readable string.
        /// </summary>
        /// <param name="operatorEnum">Enum conditionoperator containing the operator.</param>
        /// <returns>String containing the human readable operator.</returns>        
        public static string ConvertOperatorEnumToHumanReadable(ConditionOperator operatorEnum)
        {            
            // Not-equals is shown here as "Does not equal", while the data-type-specific
            // conversions use "Not Equals".
            switch (operatorEnum)
            {
                case ConditionOperator.Equals:
                    return OperatorEquals;
                case ConditionOperator.GreaterThan:
                    return OperatorGreaterThan;
                case ConditionOperator.GreaterThanOrEqualTo:
                    return OperatorGreaterThanOrEqualTo;
                case ConditionOperator.IsNotEmpty:
                    return OperatorIsNotEmpty;
                case ConditionOperator.IsEmpty:
                    return OperatorIsEmpty;
                case ConditionOperator.LessThan:
                    return OperatorLessThan;
                case ConditionOperator.LessThanOrEqualTo:
                    return OperatorLessThanOrEqualTo;
                case ConditionOperator.Matches:
                    return OperatorMatches;
                case ConditionOperator.NotEquals:
                    return OperatorDoesNotEqual;
                case ConditionOperator.TimeStampAge:
                    return OperatorTimeStampAge;
            }

            return null;
        }

        /// <summary>
        /// Converts from the conditionoperator enum to the operator string stored in the database.
        /// </summary>
        /// <param name="operatorEnum">Enum conditionoperator containing the operator.</param>
        /// <returns>String containing the database operator.</returns>                
        public static string ConvertOperatorEnumToDatabaseFormat(ConditionOperator operatorEnum)
        {
            // Every ConditionOperator value listed here maps to its stored symbol; any other value
            // returns null.
            switch (operatorEnum)
            {
                case ConditionOperator.Equals:
                    return OperatorEqualsDatabase;
                case ConditionOperator.GreaterThan:
                    return OperatorGreaterThanDatabase;
                case ConditionOperator.GreaterThanOrEqualTo:
                    return OperatorGreaterThanOrEqualToDatabase;
                case ConditionOperator.IsNotEmpty:
                    return OperatorIsNotEmptyDatabase;
                case ConditionOperator.IsEmpty:
                    return OperatorIsEmptyDatabase;
                case ConditionOperator.LessThan:
                    return OperatorLessThanDatabase;
                case ConditionOperator.LessThanOrEqualTo:
                    return OperatorLessThanOrEqualToDatabase;
                case ConditionOperator.Matches:
                    return OperatorMatchesDatabase;
                case ConditionOperator.NotEquals:
                    return OperatorDoesNotEqualDatabase;
                case ConditionOperator.TimeStampAge:
                    return OperatorTimeStampAgeDatabase;
            }

            return null;
        }
      
    }
}
