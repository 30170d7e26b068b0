using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Security;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.LookupModel;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using Epic.EnterpriseMonitoring.Plugins.DataFiler;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
	#region AlertEngine

	public class AlertEngine
	{
		#region Embedded Types

		/// <summary>
		/// Contains recipient's email address, pager address, and ProfileCommon
		/// </summary>
		public struct RecipientInfo
		{
			public string Email;
			public string Pager;
			public ProfileCommon Profile;
		}

		#endregion

		#region Static Fields

		/// <summary>
		/// One shared instance, so its trap-settings cache is shared by every caller of
		/// GetInstanceFromDatabase.
		/// </summary>
		private static readonly AlertEngine _databaseEngine = new AlertEngine();

		#endregion

		#region Fields

		private readonly AlertDefinitionDS _testEngAlertDefDS;

		private readonly AlertDS _testEngAlertDataDS;

		private DateTime _snmpTrapDateTime;
		private SNMPConfigALC _snmpConfigALC;
		private SNMPTrapSettings _trapSettings;
        private static AlertDAC _alertDac;
        private static ResourceDAC _resourceDac;
        private static LogTypeDAC _logTypeDac;
        private static TimeSlotDAC _timeSlotDac;
        private static LogDataDAC _logDataDac;
        private static MiscTableDAC _miscDac;

        #endregion

		#region Constructors
		/// <summary>
		/// This should only be used for testing alert definitions.
		/// </summary>
		/// <param name="alertDefDS"></param>
		public AlertEngine(AlertDefinitionDS alertDefDS)
			: this()
		{
			// A non-null test data set puts the engine in test mode. Definitions come from
			// alertDefDS, and NotifyAndStore starts from this empty AlertDS instead of loading
			// alert data from the database.
			_testEngAlertDefDS = alertDefDS ?? throw new ArgumentNullException(nameof(alertDefDS));
			_testEngAlertDataDS = new AlertDS();
		}

		private AlertEngine()
		{
			// set this to an arbitrarily old date so we know it needs to be updated when we try to access the Trap Settings.
			_snmpTrapDateTime = DateTime.MinValue;
		}

		#endregion

		#region Properties

		private SNMPConfigALC SnmpConfig
		{
			get
			{
				if (_snmpConfigALC == null)
				{
					_snmpConfigALC = new SNMPConfigALC();
				}
				return _snmpConfigALC;
			}
			set => _snmpConfigALC = value;
		}

		private SNMPTrapSettings TrapSettings
		{
			get
			{
				// Settings are reloaded when they are more than 5 minutes old. The constructor's
				// MinValue forces a load on first use.
				if (_snmpTrapDateTime <= DateTime.UtcNow.AddMinutes(-5) || _trapSettings == null)
				{
					_trapSettings = SnmpConfig.LoadTrapSettings();
					_snmpTrapDateTime = DateTime.UtcNow;
				}
				return _trapSettings;
			}
			set => _trapSettings = value;
		}

        /// <summary>
        /// Each data access object is created on first use and kept in a static field.
        /// </summary>
        private static AlertDAC MyAlertDAC => _alertDac ?? (_alertDac = AlertDAC.GetInstance());

        private static ResourceDAC MyResourceDAC => _resourceDac ?? (_resourceDac = ResourceDAC.GetInstance());

        private static LogTypeDAC MyLogTypeDAC => _logTypeDac ?? (_logTypeDac = LogTypeDAC.GetInstance());

        private static TimeSlotDAC MyTimeSlotDAC => _timeSlotDac ?? (_timeSlotDac = TimeSlotDAC.GetInstance());

        private static LogDataDAC MyLogDataDAC => _logDataDac ?? (_logDataDac = LogDataDAC.GetInstance());

        private static MiscTableDAC MyMiscDac => _miscDac ?? (_miscDac = MiscTableDAC.GetInstance());

        #endregion

        #region Public Methods

        public static AlertEngine GetInstanceFromDatabase()
		{
			return _databaseEngine;
		}

		/// <summary>
		/// Evaluates a logged attribute value to determine if it will trigger an alert.
		/// </summary>
		/// <param name="logRecord">The <see cref="InternalLogDS.LogRow" /> to evaluate.</param>
		/// <returns>A Dictionary of AttributeValueRows returned by LogRow and the collection of <see cref="AlertDefinitionDS.AlertSeverityRow" /> rows that are triggered. 
		/// Returns null if doesn't match any resID defined with LogType and isn't one that can trigger alerts based on its UpperBound, LowerBound and lastLog factors.</returns>
		/// <exception cref="UndefinedResourceException">The <see cref="InternalLogDS.LogRow.ResID" /> of the data log row is invalid.</exception>
		/// <exception cref="FormatException">A value for evaluation couldn't be converted to double or a date/time.</exception>
		/// <exception cref="MacroExecutionException">One of the statements in the alert evaluation macro returned null.</exception>
		/// <exception cref="ExceptionExceptionException">The alert macro has explicitly called Exception(string message). The error message is <paramref name="message" />.</exception>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We want to catch and preserve exceptions in AttributeValueRows.")]
		public Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> Evaluate(InternalLogDS.LogRow logRecord)
		{
			var currentResource = DataAccessLayer.DataCache.ResourceCacheAccessor.By(logRecord.ResID);
			if (currentResource == null)
			{
				throw new UndefinedResourceException(logRecord.ResID);
			}

			var attributeAlerts = new Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>>();
			var definitionDS = AlertDefinitions;
			LogTypeAttributeLookup logTypeAttributeLookup = LogTypeAttributeCache.Instance.Get();
			AlertDefinitionsAndMap mapObject = AlertsCache.Instance.Get();

			foreach (InternalLogDS.AttributeValueRow attributeValueRow in logRecord.GetAttributeValueRows())
			{
				try
				{
					var attribute = logTypeAttributeLookup.Get(attributeValueRow.AttrID);
					// An attribute missing from the lookup is not skipped. Only one found with a
					// non-active status is skipped.
					if (attribute != null && attribute.EffectiveStatus != (int)LogTypeDS.AttributeRow.AttrStatus.Active)
					{
						//attributes deleted from log type can't be used in alert defs.
						continue;
					}

					// go through each row of potential alert definitions and see if any of them look correct for this log record.
					IEnumerable<AlertDefinitionDS.AlertAttributeRow> alertAttributeRows;
					var rowExist = false;

					// With a test definition set, rows are sorted by ResID and then ResGroup,
					// descending. The loop below takes the first match: a row for this resource, a
					// row for its group, or a row with neither set.
					if (_testEngAlertDefDS != null)
					{
						//Stick to old behavior in this case where the test alert definition should not use the alert attribute cache.
						alertAttributeRows =
							definitionDS.AlertAttribute.Select(
								$"{definitionDS.AlertAttribute.AttrIDColumn.ColumnName}={attributeValueRow.AttrID} AND {definitionDS.AlertAttribute.DisabledColumn.ColumnName}=0",
								$"{definitionDS.AlertAttribute.ResIDColumn.ColumnName} DESC, {definitionDS.AlertAttribute.ResGroupColumn.ColumnName} DESC") as AlertDefinitionDS.AlertAttributeRow[];
						rowExist = alertAttributeRows != null && alertAttributeRows.Any();
					}
					else
					{
						// Without a test definition set, matching rows come from the alerts cache
						// rather than a DataTable query.
						rowExist = mapObject.TryGetAlertAttribute(attributeValueRow.AttrID, attributeValueRow.LogRow.ResID, currentResource.ResourceGroup, out alertAttributeRows);
					}

					if (rowExist)
					{
						AlertDefinitionDS.AlertAttributeRow attrRec = null;
						foreach (var row in alertAttributeRows)
						{
							if ((!row.IsResIDNull() && attributeValueRow.LogRow.ResID == row.ResID) ||
								(!row.IsResGroupNull() && currentResource.ResourceGroup.Equals(row.ResGroup, StringComparison.InvariantCultureIgnoreCase)) ||
								(row.IsResIDNull() && row.IsResGroupNull()))
							{
								attrRec = row;
								break;
							}
						}

						if (attrRec != null)
						{
							var attributeAlert = new AlertAttribute(attrRec);
							var severityConditions = attributeAlert.Evaluate(attributeValueRow);
							if (severityConditions != null && severityConditions.Count > 0)
							{
								// Dictionary.Add throws if the log carries a second value row with
								// the same AttrID. The catch below then records that on the second
								// row.
								attributeAlerts.Add(attributeValueRow.AttrID, severityConditions);
							}
						}
					}
				}
				catch (Exception exception)
				{
					// The exception is kept on the row so one bad attribute does not stop the
					// others from being evaluated.
					attributeValueRow.RowException = exception;
				}
			}

			return attributeAlerts;
		}

		/// <summary>
		/// Modifies the data set of attribute alert evaluation results, and if necessary unsatisfies any existing alerts for each alert attribute in the result set.
		/// </summary>
		/// <param name="attributeAlerts">The return value of <see cref="Evaluate" />.</param>
		/// <param name="logRecord">The log record that was evaluated to generate <paramref name="attributeAlerts" />.</param>
		/// <param name="logType">Log type info about what kind of a log it was.</param>
		/// <param name="beforeNotifyPlugins">Plugins we can call before checking if we should send message for alert.</param>
		/// <param name="afterMessagePreparedPlugins">Plugins we can call after message has been prepared.</param>
		/// <param name="dataContext">Contextual data shared between call while processing.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We don't want to ever hang up the DataFiler - we log error instead.")]
		public void NotifyAndStore(Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attributeAlerts, InternalLogDS.LogRow logRecord, LogTypeDS.LogTypeRow logType, IEnumerable<IBeforeNotify> beforeNotifyPlugins, IEnumerable<IAfterAlertEngineNotifyMessagePrepared> afterMessagePreparedPlugins, Dictionary<string, object> dataContext)
		{
			if (logType.AlertingDisabled)
			{
				return;
			}

			// The buffer is in minutes, with separate constants for event and stat log types.
			var effectiveBufferConstant = logType.IsEvent ? CommonALC.EventAlertBuffer : CommonALC.StatAlertBuffer;

			// Event logs older than the buffer can never affect alerts. For stat logs with a known
			// frequency, a log is accepted without a database check while it is younger than the
			// frequency plus 30 seconds. Example: with a frequency of 300 s, a 12:00:00 log is
			// accepted until 12:05:30.
			if (logType.IsEvent && logRecord.TimeStamp.AddMinutes(effectiveBufferConstant) < DateTime.UtcNow)
			{
				logRecord.CanAffectAlerts = false;
			}
			else if (logType.ExpectedMessageFrequency > 0 && logRecord.TimeStamp.AddSeconds(logType.ExpectedMessageFrequency + 30) >= DateTime.UtcNow)
			{
				// OK to store, we know collection frequency.
				logRecord.CanAffectAlerts = true;
			}
			else if (logType.StoreLatestValues)
			{
				// fails if the current log would overwrite a more recent alert.
				logRecord.CanAffectAlerts = MyAlertDAC.IsDateTimeNew(logRecord.TimeStamp, logRecord.ResID,
					logRecord.LogTypeID, logRecord.Context, effectiveBufferConstant, logType.IsEvent);
			}
			else
			{
				logRecord.CanAffectAlerts = true;
			}

			if (!logRecord.CanAffectAlerts)
			{
				// this means that a newer log of the same type/resource/context has triggered an alert 
				// and therefore that the data state is now newer than when this log was logged.
				// This is necessary because otherwise, if more than one messages come in at a time 
				// with alerts, it can delay one another and cause incorrect alert state.
				return;
			}

			// A null _testEngAlertDataDS means database mode. In test mode processing always
			// continues, even with no conditions.
			if (_testEngAlertDataDS == null)
			{
				// if we have no alert conditions, it's OK to not go any further if there's no active alert from this log's ResID/LogTypeID/Context.
				if (attributeAlerts == null || !attributeAlerts.Any())
				{
					// Nothing was triggered and nothing is active or satisfied to clear, so there
					// is nothing to store.
					if (!MyAlertDAC.HasActiveOrSatisfiedAlert(logRecord.ResID, logRecord.LogTypeID, logRecord.Context))
					{
						return;
					}
				}
			}

			AlertDS alertDS = null;
			// A second failure here propagates to the caller.
			try
			{
				// this set of alerts will reflect all alerts defined by the applicable 
				// alert definition(s) that are either satisfied or currently active.
				alertDS = _testEngAlertDataDS ?? MyAlertDAC.GetAlertData(logRecord.ResID, logRecord.LogTypeID, logRecord.Context);
			}
			catch
			{
				// single attempt to retry since it's remotely possible another msgsvr collided and caused the data fetched to be invalid.
				alertDS = _testEngAlertDataDS ?? MyAlertDAC.GetAlertData(logRecord.ResID, logRecord.LogTypeID, logRecord.Context);
			}

			var definitionDS = AlertDefinitions;

			// get all timeslot IDs to prepare for the for-loop.
			var allTimeslotIDs = MyTimeSlotDAC.GetTimeSlots();

			#region Look at Active and Satisfied Alerts for changes

			// First pass: refresh the timestamps and satisfied state of existing alerts before any
			// new rows are added.
			foreach (AlertDS.CurrentAlertRow alert in alertDS.CurrentAlert)
			{
				if (definitionDS.AlertSeverity.FindByAlertSvrID(alert.AlertSvrID) == null)
				{
					// this means a severity definition has been deleted - alert technically no longer satisfied.
					continue;
				}
				if (!alert.IsTimeSlotIDNull() && allTimeslotIDs.FindByTimeSlotID(alert.TimeSlotID) == null)
				{
					// this means the timeslot for the alert isn't currently valid - alert not technically satisfied.
					continue;
				}
				// The severity row that raised this alert may no longer be triggered while another
				// one of the same Severity level is. In that case the alert is rebound to the
				// first such row so it keeps its identity.
				if (attributeAlerts.ContainsKey(alert.AttrID))
				{
					// get a list of alertsevrID's that match our alert
					var alertSeverityRows = attributeAlerts[alert.AttrID].Where(r => r.AlertSvrID == alert.AlertSvrID).ToList();
					if (alertSeverityRows == null || alertSeverityRows.Count < 1)
					{
						// try to find an alsertsvevrID that is satisfied instead of this one
						var best = attributeAlerts[alert.AttrID].Where(r => r.Severity == alert.Severity);
						if (best != null && best.Any())
						{
							alert.AlertSvrID = best.First().AlertSvrID;
						}
					}
				}

				// Event logs refresh DateTimeLastCheck only on the alerts they satisfy. Stat logs
				// refresh every alert.
				if (logType.IsEvent && !alert.InSatisfiedAlerts(logRecord, attributeAlerts))
				{
					// log doesn't contribute to this alert, as it is not satisfied.  DateTimeLastCheck will not be updated.
				}
				else
				{
					alert.DateTimeLastCheck = DateTime.UtcNow;
				}

				if (alert.InSatisfiedAlerts(logRecord, attributeAlerts))
				{
					// Alert was satisfied by the current log.
					if (alert.IsSatisfiedSinceNull())
					{
						// SatisfiedSince keeps the first satisfying timestamp and is not moved
						// forward by later logs.
						alert.SatisfiedSince = logRecord.TimeStamp;
					}
				}
				else
				{
					// Alert is no longer satisfied.
					if (!alert.Active)
					{
						// Only inactive alerts are canceled.
						alert.SetSatisfiedSinceNull();
					}
				}
			}
			#endregion

			#region Look for new alerts to create

			// This is one flag for the whole call. Once any alert is added, every alert notified
			// below is also archived.
			var anyAlertsAdded = false;

			foreach (var attrIdKey in attributeAlerts.Keys)
			{
				var severityList = attributeAlerts[attrIdKey];
				foreach (var severity in severityList)
				{
					// A row is created for each triggered severity that no existing alert covers.
					// Its SatisfiedSince is the log's time, not the current time.
					if (!severity.InExistingAlerts(logRecord, alertDS.CurrentAlert))
					{
						anyAlertsAdded = true;
						var alertToAdd = alertDS.CurrentAlert.NewCurrentAlertRow();
						alertToAdd.ResID = logRecord.ResID;
						alertToAdd.AttrID = attrIdKey;
						alertToAdd.Context = logRecord.Context;
						if (severity.AlertTimeSlotRow.IsTimeSlotIDNull())
						{
							alertToAdd.SetTimeSlotIDNull();
						}
						else
						{
							alertToAdd.TimeSlotID = severity.AlertTimeSlotRow.TimeSlotID;
						}
						alertToAdd.SetName = severity.SetName;
						alertToAdd.Severity = severity.Severity;
						alertToAdd.AlertSvrID = severity.AlertSvrID;
						alertToAdd.DateTimeLastCheck = DateTime.UtcNow;
						alertToAdd.SatisfiedSince = logRecord.TimeStamp;
						alertDS.CurrentAlert.AddCurrentAlertRow(alertToAdd);
					}
				}
			}

			#endregion

			// At this point, we are not adding any data to alertDS.CurrentAlert,
			// so we can sort it safely.

			#region Update current alert log
			var sortedColumnNameOrder = new StringBuilder(); // must be in this particular sort order to make use of PartialKey.
			sortedColumnNameOrder.Append(alertDS.CurrentAlert.ResIDColumn.ColumnName).Append(" ASC, ");
			sortedColumnNameOrder.Append(alertDS.CurrentAlert.AttrIDColumn.ColumnName).Append(" ASC, ");
			sortedColumnNameOrder.Append(alertDS.CurrentAlert.ContextColumn.ColumnName).Append(" ASC, ");
			sortedColumnNameOrder.Append(alertDS.CurrentAlert.TimeSlotIDColumn.ColumnName).Append(" ASC, ");
			sortedColumnNameOrder.Append(alertDS.CurrentAlert.SeverityColumn.ColumnName).Append(" DESC");
			// An empty filter selects every current row, in the order given above.
			var alertsSorted = alertDS.CurrentAlert.Select("", sortedColumnNameOrder.ToString()) as AlertDS.CurrentAlertRow[];

			// Iterate through all the rows in sorted order
			var alertList = alertsSorted;
			if (alertList != null)
			{
				for (var j = 0; j < alertList.Length; j++)
				{
					var alert = alertList[j];

					#region Find AlertSeverity

					var severity = definitionDS.AlertSeverity.FindByAlertSvrID(alert.AlertSvrID);
					if (severity == null)
					{
						// this means a severity definition has been deleted - alert technically no longer satisfied.
						if (alert.AlertSvrID != -1)
						{
							// "Valueless" means the alert severity doesn't exist anymore
							alert.Active = false;
							alert.IsWorstActive = false;
							// see if we need to issue a 'clear' trap to counter an already-issued 'create' trap
							if (TrapSettings.Enabled && TrapSettings.ClearTrapsEnabled && alert.TrapIssued)
							{
								alert.TrapIssued = false;
								SendClearTrap(TrapSettings, alert, logRecord);
							}
						}
						continue;
					}

					#endregion

					var attribute = MyLogTypeDAC.GetAttributes().FindByID(alert.AttrID);

					if (!alert.IsTimeSlotIDNull() && allTimeslotIDs.FindByTimeSlotID(alert.TimeSlotID) == null)
					{
						// this means the timeslot for the alert isn't currently valid - alert not technically satisfied.
						continue;
					}

					if (logType.IsEvent && !alert.InSatisfiedAlerts(logRecord, attributeAlerts))
					{
						// log doesn't contribute to this alert, as it is not satisfied.
						continue;
					}
					var al = alertDS.CurrentAlertLog.NewCurrentAlertLogRow();
					al.CurrentAlertID = alert.CurrentAlertID;
					al.LogTypeID = logRecord.LogTypeID;
					// A LogID of zero or less is stored as a null TableRowID.
					if (logRecord.LogID > 0)
					{
						al.TableRowID = logRecord.LogID;
					}
					else
					{
						al.SetTableRowIDNull();
					}
					al.LogTimeStamp = logRecord.TimeStamp;
					al.Satisfied = alert.InSatisfiedAlerts(logRecord, attributeAlerts);
					alertDS.CurrentAlertLog.AddCurrentAlertLogRow(al);
					// The select includes the row just added, and DataTable.Select leaves out rows
					// deleted on earlier calls. Ordered by LogTimeStamp, the last element is the
					// current log, whose Satisfied value becomes the desired status.
					var logArray = alertDS.CurrentAlertLog
						.Select(alertDS.CurrentAlertLog.CurrentAlertIDColumn.ColumnName + "=" + alert.CurrentAlertID,
								"LogTimeStamp ASC") as AlertDS.CurrentAlertLogRow[];

					var setNewState = false;
					bool desiredStatus;
					if (attribute.LogTypeRow.IsEvent)
					{
						// The event window must hold at least Extent logs, all with the same
						// status as the latest one.
						desiredStatus = logArray.Last().Satisfied;
						var constantStatus = true;

						// Remove all rows outside the extent window
						for (var i = 0; i < (logArray.Length - 1); i++)
						{
							if (i < (logArray.Length - severity.Extent))
							{
								logArray[i].Delete();
							}
							else if (logArray[i].Satisfied != desiredStatus)
							{
								constantStatus = false;
								break;
							}
						}
						setNewState = logArray.Length >= severity.Extent & constantStatus;
					}
					else
					{
						var lastTimeStamp = logArray.Last().LogTimeStamp;
						var firstTimeStamp = lastTimeStamp;
						desiredStatus = logArray.Last().Satisfied;
						var constantStatus = true;
						if (severity.Extent > 0)
						{
							var inWindow = false;
							// Remove all rows outside the extent window
							for (var i = 0; i < (logArray.Length - 1); i++)
							{
								if (!inWindow)
								{
									// Stat extents are in minutes. A row is dropped only when the
									// row after it is already at or before (last − Extent), so one
									// row at or before the boundary is always kept. Because i
									// stays below Length − 2, the row just before the current one
									// is never dropped. Example: Extent 10 and stamps at 0, 4, 8,
									// 12 and 15 minutes give a boundary of 5. Row 0 is dropped,
									// and the window starts at 4.
									if ((i < logArray.Length - 2) && (logArray[i + 1].LogTimeStamp <= (lastTimeStamp.AddMinutes(-severity.Extent))))
									{
										logArray[i].Delete();
									}
									else
									{
										inWindow = true;
										// Record first timestamp in window
										firstTimeStamp = logArray[i].LogTimeStamp;
									}
								}
								if (inWindow)
								{
									if (logArray[i].Satisfied != desiredStatus)
									{
										constantStatus = false;
										break;
									}
								}
							}
						}
						else
						{
							// With Extent 0 only the current log is kept, and all earlier history
							// for this alert is discarded.
							for (var i = 0; i < (logArray.Length - 1); i++)
							{
								logArray[i].Delete();
							}
						}
						// The state may change only once the kept history spans at least Extent
						// minutes with one status throughout. In the example, 15 − 10 = 5 ≥ 4, so
						// it may change. With Extent 0 the first and last stamps are equal, so the
						// latest log alone decides.
						setNewState = (lastTimeStamp.AddMinutes(-severity.Extent) >= firstTimeStamp) && constantStatus;
					}

					if (!setNewState)
					{
						continue;
					}
					// The alert toggles only when the window agrees on a status opposite to its
					// current one.
					if (desiredStatus != alert.Active)
					{
						alert.Active = !alert.Active;
						// TrapIssued is cleared on deactivation even when clear traps are
						// disabled, so a later activation can issue a new create trap.
						if (!alert.Active && alert.TrapIssued)
						{
							alert.TrapIssued = false;
							if (TrapSettings.Enabled && TrapSettings.ClearTrapsEnabled)
							{
								SendClearTrap(TrapSettings, alert, logRecord);
							}
						}
					}
					if (alert.Active)
					{
						alert.IsWorstActive = true;

						// This walks back over the earlier rows with the same PartialKey, which
						// relies on the sort above. If an earlier row other than an AlertSvrID −1
						// row is already worst-active, this one is not. An expired snooze also
						// takes over an unexpired SnoozedTill from an earlier row in the run.
						for (var i = j - 1; i > -1; i--)
						{
							if (alert.PartialKey != alertList[i].PartialKey)
							{
								break;
							}
							if (alertList[i].AlertSvrID != -1 && alertList[i].IsWorstActive)
							{
								alert.IsWorstActive = false;
							}
							if (alert.SnoozeExpired && !alertList[i].SnoozeExpired)
							{
								alert.SnoozedTill = alertList[i].SnoozedTill;
							}
						}

						// A second save failure other than the duplicate-key error propagates out
						// of NotifyAndStore.
						if (alert.RowState == DataRowState.Added)
						{
							try
							{
								// need to save now to store the alert, to make sure any subsequent DafaFilers see its existence and update it (or notice a change)
								MyAlertDAC.SaveAlertData(alertDS);
							}
							catch (SqlException sqlException)
							{
								// Error 2601 is SQL Server's duplicate-key error on a unique
								// index.
								if (sqlException.Number != 2601)
									MyAlertDAC.SaveAlertData(alertDS);
								//else duplicate key err, so just move on
							}
							catch
							{
								MyAlertDAC.SaveAlertData(alertDS);
							}
						}

						// Only the worst active alert for a key, with its snooze expired, sends
						// anything.
						if (alert.IsWorstActive && alert.SnoozeExpired)
						{
							var anyAlertsSent = false; // need to save alert data for this alert

							// In this mode the trap goes out whether or not the severity has
							// recipients. SendAlertTrap sets TrapIssued from the send result.
							if (!alert.TrapIssued && TrapSettings.Enabled && TrapSettings.Mode == TrapMode.TrapsWhenNotifiactionsAreSent)
							{
								SendAlertTrap(alert, severity, logRecord, logType);
								alert.DateTimeAlertSent = DateTime.UtcNow;
								anyAlertsSent = true;
							}

							if (severity.HasAlertRecipients && SendAlertMessages(alert, severity, logRecord, beforeNotifyPlugins, afterMessagePreparedPlugins, dataContext))
							{
								alert.DateTimeAlertSent = DateTime.UtcNow;
								// The snooze starts only when messages were actually sent, not for
								// a trap alone.
								alert.SnoozedTill = DateTime.UtcNow.AddMinutes(severity.Snooze);
								anyAlertsSent = true;
							}

							if (anyAlertsAdded || anyAlertsSent)
							{
								// if an new alert was created, we want to act like we ran the ArchiveAlert SP - as we need to record that we did take action.
								try
								{
									// An archive failure is logged and does not stop the remaining
									// alerts.
									MyAlertDAC.ArchiveAlertData(alert);
								}
								catch (Exception archiveEx)
								{
									CommonALC.LogError(new ArchiveAlertException(archiveEx.Message, archiveEx));
								}
							}
						}
					}
					else
					{
						// A non-active alert that reached a stable state loses its worst-active
						// flag and satisfied start time.
						alert.IsWorstActive = false;
						alert.SetSatisfiedSinceNull();
					}
				}
			}

			#endregion

			// The final save also persists the log rows and deletions made above when no alert
			// changed state.
			try
			{
				//still need to save watermark change and any new alert logs that didn't change the state of an alert.
				MyAlertDAC.SaveAlertData(alertDS);
			}
			catch (SqlException sqlException)
			{
				if (sqlException.Number != 2601)
					MyAlertDAC.SaveAlertData(alertDS);
				//else duplicate key err, so just move on
			}
			catch
			{
				MyAlertDAC.SaveAlertData(alertDS);
			}
		}

		/// <summary>
		/// Clears all but Console Monitor resource down alerts that are active for resourceID, based on its resTypeID
		/// </summary>
		/// <param name="resourceID">The resource ID containing the LogType that is supposed to report resource down alerts</param>
		/// <param name="resTypeID">The resource type ID that is supposed to report resource down alerts</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Non-Static SqlConnection may be provided")]
		public void ClearResourceDownAlerts(int resourceID, int resTypeID)
		{
			// A resTypeID not listed below leaves the log type at 0.
			var alertLogType = 0;
			switch (resTypeID)
			{
				case (int)ResourceDS.ResourceRow.ResType.Database:
					alertLogType = 999;
					break;
				case (int)ResourceDS.ResourceRow.ResType.Resource:
					alertLogType = 992;
					break;
				case (int)ResourceDS.ResourceRow.ResType.WebSite:
					alertLogType = 993;
					break;
				case (int)ResourceDS.ResourceRow.ResType.Link:
					alertLogType = 994;
					break;
				case (int)ResourceDS.ResourceRow.ResType.Port:
					alertLogType = 995;
					break;
				case (int)ResourceDS.ResourceRow.ResType.DNS:
					alertLogType = 996;
					break;
				case (int)ResourceDS.ResourceRow.ResType.ExtendedMonitor:
					alertLogType = 997;
					break;
				case (int)ResourceDS.ResourceRow.ResType.WindowsServer:
					alertLogType = 991;
					break;
				case (int)ResourceDS.ResourceRow.ResType.ServerScript:
					alertLogType = 990;
					break;
				case (int)ResourceDS.ResourceRow.ResType.VMHost:
					alertLogType = 889;
					break;
			}

			// get a list of all alerts that should be cleared
			var alerts = MyAlertDAC.GetAndClearResourceDownAlerts(resourceID, alertLogType);

			// Resolve all alerts that exist in the table
			for (var i = 0; i < alerts.Rows.Count; i++)
			{
				// Each returned alert is resolved one by one, so any clear traps are sent per
				// alert.
				var alertID = alerts.Rows[i].Field<int>("CurrentAlertID");
				ResolveAlert(alertID);
			}
		}

		/// <summary>
		/// Resolves an alert to the database and sends a clear trap if necessary.
		/// </summary>
		/// <param name="alertID"></param>
		public void ResolveAlert(int alertID)
		{
            // Trap data is only read from the database when clear traps are enabled. The alert is
            // resolved either way.
            if (TrapSettings.Enabled && TrapSettings.ClearTrapsEnabled)
            {
                var curAlertTable = MyAlertDAC.GetCurrentAlert(alertID);
                if (curAlertTable != null && curAlertTable.Rows.Count > 0)
                {
                    var curAlertRow = curAlertTable.Rows[0];
                    if ((bool)curAlertRow["TrapIssued"])
                    {
                        // this alert will resolve with a clear trap.

                        // get data from db.  Attempt to find row that corresponds to alert time, but if we can't,
                        // take latest available.
                        var resID = (int)curAlertRow["ResID"];
                        var attrID = (int)curAlertRow["AttrID"];
                        var cont = (string)curAlertRow["Context"];
                        var severity = (short)curAlertRow["Severity"];
                        // The value lookup uses LastSatisfied converted to local time. The trap
                        // itself reports DateTimeLastCheck.
                        var alertTime = ((DateTime) curAlertRow["LastSatisfied"]).ToLocalTime();
                        var valDT = MyLogDataDAC.GetValuesAtTimeStamp(attrID, cont, resID, alertTime, severity);
                        // This stays "[NULL]" when neither lookup returns a row for this
                        // attribute.
                        var attribValStr = "[NULL]";
                        if (valDT.Rows.Count > 0)
                        {
                            foreach (DataRow row in valDT.Rows)
                            {
                                if ((int)row["AttrID"] == attrID)
                                {
                                    attribValStr = (string)row["Value"];
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // backup plan
                            valDT = MyLogDataDAC.GetLatestValuesForAlert(alertID, cont, attrID, resID);
                            foreach (DataRow row in valDT.Rows)
                            {
                                if ((int)row["AttrID"] == attrID)
                                {
                                    attribValStr = (string)row["Value"];
                                    break;
                                }
                            }
                        }
                        alertTime = ((DateTime)curAlertRow["DateTimeLastCheck"]).ToLocalTime();
                        SendClearTrap(TrapSettings, alertID, alertTime,
                                      cont, attrID, attribValStr, resID);
                    }
                }
            }

			// Resolve the alert
			MyAlertDAC.ResolveAlert(alertID);
		}

		/// <summary>
		/// Send an alert trap to the configured SNMP manager
		/// </summary>
		/// <param name="alertId"></param>
		/// <param name="severityColor"></param>
		/// <param name="severityCode"></param>
		/// <param name="alertDateTime"></param>
		/// <param name="context"></param>
		/// <param name="host"></param>
		/// <param name="instance"></param>
		/// <param name="environment"></param>
		/// <param name="resName"></param>
		/// <param name="resId"></param>
		/// <param name="logType"></param>
		/// <param name="logtypeId"></param>
		/// <param name="attrName"></param>
		/// <param name="attrId"></param>
		/// <param name="val"></param>
		/// <param name="threshold"></param>
		/// <param name="helpText"></param>
		/// <param name="whatToDo"></param>
		/// <param name="link"></param>
		/// <param name="logId"></param>
		/// <returns></returns>
		public bool SendAlertTrap(int alertId, string severityColor, int severityCode, string alertDateTime, string context, string host,
			string instance, string environment, string resName, int resId, string logType, int logtypeId, string attrName, int attrId,
			string val, string threshold, string helpText, string whatToDo, string link, long logId)
		{
			try
			{
				CommonALC.SendAlertTrap(TrapSettings, alertId, severityColor, severityCode, alertDateTime, context, host, instance,
					environment, resName, resId, logType, logtypeId, attrName, attrId, val, threshold, helpText, whatToDo,
					link);

				var message = GetMessageSNMPOpen(alertId, severityColor, severityCode, alertDateTime, context, host, instance, environment,
					resName, resId, logType, logtypeId, attrName, attrId, val, threshold, helpText, whatToDo, link);

				// The trap is still sent for an alert ID of zero or less, but no message history
				// row is stored.
				if (alertId > 0)
				{
					StoreMessageSNMP(alertId, message, logtypeId, logId);
				}
				return true;
			}
			catch (Exception ex)
			{
				// Any failure is logged and reported as false, so the caller does not mark a trap
				// as issued.
				CommonALC.LogError(ex, true);
				return false;
			}
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// This returns the test definitions when they were supplied, otherwise whatever the DAC
		/// returns.
		/// </summary>
		private AlertDefinitionDS AlertDefinitions => _testEngAlertDefDS ?? MyAlertDAC.GetAlertDefinitionDS();

		#endregion

		#region Private Methods

		#region Traps

		private void SendAlertTrap(AlertDS.CurrentAlertRow alert, AlertDefinitionDS.AlertSeverityRow severity,
								   InternalLogDS.LogRow logRecord, LogTypeDS.LogTypeRow logType)
		{
			var resource = MyResourceDAC.GetResources().FindByID(alert.ResID);
			var attribute = MyLogTypeDAC.GetAttributes().FindByID(alert.AttrID);

			var attribValStr = "[NULL]";
			var alertValue = logRecord.GetAttributeValueRow(alert.AttrID);
			if (alertValue != null)
			{
				attribValStr = alertValue.ValueForDisplay;
			}
			var alertLink = CommonUtilities.AlertViewOneUri.ToString() + "?AlertID=" + alert.CurrentAlertID;
			var whatToDo = severity.WhatToDo;
			if (!string.IsNullOrEmpty(whatToDo))
			{
				var macroValues = new MacroValues
				{
					AlertID = alert.CurrentAlertID,
					ResourceID = resource.ID,
					AttributeID = attribute.ID,
					ResourceName = resource.DisplayName,
					LongResourceName = resource.LongName,
					LogTypeName = attribute.LogTypeRow.DisplayName,
					LogTypeDescription = attribute.LogTypeRow.Description,
					AttributeName = attribute.DisplayName,
					AttributeDescription = attribute.HelpText,
					AttributeValue = attribValStr,
					Context = alert.Context,
					Severity = severity.SeverityColor,
					Threshold = severity.ThresholdForDisplay,
					QualifierValues = logRecord.GetQualifierValues(MyLogTypeDAC.GetLogTypeDS())
				};
				whatToDo = macroValues.ProcessMacros(whatToDo);
			}

			// TrapIssued records whether the send succeeded. It decides later whether a clear trap
			// is owed.
			alert.TrapIssued = SendAlertTrap(alert.CurrentAlertID, severity.SeverityColor, (int)severity.Severity,
				alert.DateTimeLastCheck.ToString(),
				alert.Context, resource.HostName, resource.Instance, resource.Environment, resource.DisplayName,
				alert.ResID, logType.DisplayName, logType.ID, attribute.DisplayName, attribute.ID, attribValStr,
				severity.ThresholdForDisplay, attribute.HelpText, whatToDo, alertLink, logRecord.LogID);
		}

		private void SendClearTrap(SNMPTrapSettings trapSetting, int alertID, DateTime alertDateTime,
								   string alertContext, int attributeID, string attributeValue,
								   int resourceID)
		{
			// Get attribute info
			var resource = MyResourceDAC.GetResources().FindByID(resourceID);
			var attribute = MyLogTypeDAC.GetAttributes().FindByID(attributeID);

			// Build trap variables
			var alertIdVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.1"), new Integer32(alertID));                                         //alertId
			var alertDateTimeVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.4"), new OctetString(alertDateTime.ToString()));                 //Alert DateTime
			var resNameVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.5"), new OctetString(resource.DisplayName));                          //resName
			var resIdVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.6"), new Integer32(resourceID));                                        //resId
			var hostNameVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.7"), new OctetString(resource.HostName));                            //hostName
			var instanceVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.8"), new OctetString(resource.Instance));                            //instance
			var environmentVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.9"), new OctetString(resource.Environment));                      //Environment
			var contextVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.10"), new OctetString(alertContext));                                 //Context
			var attributeNameVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.13"), new OctetString(CommonALC.FormatSnmpString(attribute.DisplayName)));	//attributeName
			var attributeIdVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.14"), new Integer32(attribute.ID));                               //attributeId
			var attributeValueVariable = new Variable(new ObjectIdentifier("1.3.6.1.4.1.18567.1.2.15"), new OctetString(attributeValue));                        //attributeValue

			// Send trap
			try
			{
				string IP;
				int Port;

				CommonALC.GetSNMPIPandPort(TrapSettings.Destination, out IP, out Port);

				// Only the first resolved address is used. A name that cannot be resolved throws
				// and is logged by the catch below.
				var HostIP = Dns.GetHostAddresses(IP);

				var variables = new List<Variable>
				{
					alertIdVariable,
					alertDateTimeVariable,
					resNameVariable,
					resIdVariable,
					hostNameVariable,
					instanceVariable,
					environmentVariable,
					contextVariable,
					attributeNameVariable,
					attributeIdVariable,
					attributeValueVariable
				};

				// The request id and uptime are sent as 0.
				Messenger.SendTrapV2(0,    // request id
					VersionCode.V2,
					new IPEndPoint(HostIP[0], Port),
					new OctetString(trapSetting.CommString),
					new ObjectIdentifier("1.3.6.1.4.1.18567.1.0.2"),
					0,  // unsigned int, uptime
					variables);

				// Store trap message for Alert History
				var messageText = GetMessageSNMPResolve(alertID, alertDateTime.ToString(), alertContext, resource.HostName, resource.Instance, resource.Environment, resource.DisplayName, resourceID, CommonALC.FormatSnmpString(attribute.DisplayName), attribute.ID, attributeValue);
				StoreMessageSNMP(alertID, messageText, attribute.LogTypeID, 1);
			}
			catch (Exception ex)
			{
				CommonALC.LogError(ex, true);
			}
		}

		private void SendClearTrap(SNMPTrapSettings trapSetting, AlertDS.CurrentAlertRow alert, InternalLogDS.LogRow logRecord)
		{
			MyResourceDAC.GetResources().FindByID(alert.ResID);

			var attribVal = "[NULL]";
			var alertValue = logRecord.GetAttributeValueRow(alert.AttrID);
			if (alertValue != null)
			{
				attribVal = alertValue.ValueForDisplay;
			}

			SendClearTrap(trapSetting, alert.CurrentAlertID, alert.DateTimeLastCheck, alert.Context, alert.AttrID,
						  attribVal, alert.ResID);
		}

		private string GetMessageSNMPOpen(int alertId, string severityColor, int severityCode, string alertDateTime, string context, string host,
											string instance, string environment, string resName, int resId, string logType, int logtypeId, string attrName,
											int attrId, string val, string threshold, string helpText, string whatToDo, string link)
		{
			var strip = "|";

			var sb = new StringBuilder();
			sb.Append("alertOpened").Append(strip);								//status;
			sb.Append($"alertId={alertId}").Append(strip);						//alertId
			sb.Append($"alertSeverity={severityColor}").Append(strip);			//alertSeverity
			sb.Append($"alertSeverityCode={severityCode}").Append(strip);		//alertSeverityCode
			sb.Append($"alertDateTime={alertDateTime}").Append(strip);			//alertDateTime
			sb.Append($"resourceName={resName}").Append(strip);					//name
			sb.Append($"resourceId={resId}").Append(strip);						//resourceId
			sb.Append($"hostName={host}").Append(strip);						//host
			sb.Append($"instanceName={instance}").Append(strip);				//instance
			sb.Append($"envName={environment}").Append(strip);					//environment
			sb.Append($"context={context}").Append(strip);						//context
			sb.Append($"logtype={logType}").Append(strip);						//logType
			sb.Append($"logtypeId={logtypeId}").Append(strip);					//logtypeId
			sb.Append($"attribute={attrName}").Append(strip);					//attribute
			sb.Append($"attributeId={attrId}").Append(strip);					//attributeId
			sb.Append($"attributeValue={val}").Append(strip);					//attributeValue
			sb.Append($"alertThreshold={threshold}").Append(strip);				//alertThreshold
			sb.Append($"helpText={helpText}").Append(strip);					//helpText
			sb.Append($"whatToDo={whatToDo}").Append(strip);					//whatToDo
			sb.Append($"link={link}");											//link

			return sb.ToString();
		}

		private string GetMessageSNMPResolve(int alertId, string alertDateTime, string context, string host,
											string instance, string environment, string resName, int resId, string attrName,
											int attrId, string val)
		{
			var strip = "|";

			var sb = new StringBuilder();
			sb.Append("alertResolved").Append(strip);							//status;
			sb.Append($"alertId={alertId}").Append(strip);						//alertId
			sb.Append($"alertDateTime={alertDateTime}").Append(strip);			//alertDateTime
			sb.Append($"resourceName={resName}").Append(strip);					//name
			sb.Append($"resourceId={resId}").Append(strip);						//resourceId
			sb.Append($"hostName={host}").Append(strip);						//host
			sb.Append($"instanceName={instance}").Append(strip);				//instance
			sb.Append($"envName={environment}").Append(strip);					//environment
			sb.Append($"context={context}").Append(strip);						//context
			sb.Append($"attribute={attrName}").Append(strip);					//attribute
			sb.Append($"attributeId={attrId}").Append(strip);					//attributeId
			sb.Append($"attributeValue={val}");									//attributeValue

			return sb.ToString();
		}

		private void StoreMessageSNMP(int alertId, string message, int logTypeId, long logId)
		{
			// Get alert data
			var alertDataDS = MyAlertDAC.GetAlertData(alertId);

			// Truncate message if the length exceeds the DB field maximim
			var msg = message;
			// The stored text is cut to the column's maximum length. Example: with MaxLength 2000,
			// a 2500-character message keeps its first 2000 characters.
			var maxLength = Database.GetInstance().GetTableColumnInfo("AlertMessages", "Message").MaxLength;
			if (msg.Length > maxLength)
			{
				msg = msg.Substring(0, maxLength);
			}

			// Fill alertMessage table
			var alertMessageRow = alertDataDS.AlertMessage.NewAlertMessageRow();
			alertMessageRow.ContactMethod = "snmp";
			// The destination is recorded as the contact address, with the fixed username "snmp".
			alertMessageRow.ContactAddress = TrapSettings.Destination;
			alertMessageRow.LogTypeID = logTypeId;
			if (logId > 0)
			{
				alertMessageRow.TableRowID = logId;
			}
			else
			{
				alertMessageRow.SetTableRowIDNull();
			}

			alertMessageRow.CurrentAlertID = alertId;
			alertMessageRow.Message = msg;
			alertMessageRow.DateTimeSent = DateTime.UtcNow;
			alertMessageRow.Username = "snmp";

			// Add new alertmessage
			alertDataDS.AlertMessage.AddAlertMessageRow(alertMessageRow);

			// Save data
			MyAlertDAC.SaveAlertData(alertDataDS);
		}

		#endregion //Traps

		#region Messages

		/// <summary>
		/// Generates messages to send out based on the alert user's preferences, and attempts to send the message(s).
		/// </summary>
		/// <param name="alert">The alert to for which we wish to generate messages.</param>
		/// <param name="severityDefinition"></param>
		/// <param name="logRecord">The log record that contained the alert.</param>
		/// <param name="beforeNotifyPlugins">Plugins we can call before checking if we should send message for alert.</param>
		/// <param name="afterMessagePreparedPlugins">Plugins we can call after message has been prepared.</param>
		/// <param name="dataContext">Contextual data shared between call while processing.</param>
		/// <returns>True if any messages are sent.</returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We want to catch and log exceptions that occur while attmepting to send messages, or else the whole alert save system will break.")]
		private bool SendAlertMessages(AlertDS.CurrentAlertRow alert, AlertDefinitionDS.AlertSeverityRow severityDefinition, InternalLogDS.LogRow logRecord,
			IEnumerable<IBeforeNotify> beforeNotifyPlugins, IEnumerable<IAfterAlertEngineNotifyMessagePrepared> afterMessagePreparedPlugins, Dictionary<string, object> dataContext)
		{
			// When notifications are disabled, false is returned, so no snooze or send time is
			// set.
			if (CommonUtilities.NotificationDisabled)
			{
				return false;
			}

			var returnValue = false;
			var beforeNotifyContext = new BeforeNotifyContext();
			var logTypeDataTable = MyLogTypeDAC.GetLogTypes();
			var attributeLogTypeDataTable = MyLogTypeDAC.GetAttributes();
			var attributeID = severityDefinition.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.AttrID;
			var attributeRow = attributeLogTypeDataTable.FindByID(attributeID);

			beforeNotifyContext.AttributeRow = attributeRow;
			beforeNotifyContext.LogTypeDataTable = logTypeDataTable;

			string attribVal;
			// Secured values are masked, and the raw value row is not passed on to the plugins.
			if (attributeRow.Secured)
			{
				attribVal = "*****";
			}
			else
			{
				var alertValue = logRecord.GetAttributeValueRow(attributeID);
				beforeNotifyContext.AttributeValueRow = alertValue;

				if (alertValue != null)
				{
					attribVal = alertValue.ValueForDisplay;
					// Numeric values are re-rendered from the client number format to the server
					// format.
					if (attributeRow.DataTypeEnum == AttributeDataType.Numeric && attribVal.TryToDouble(ValueLocation.Client, out var attrValNum))
					{
						attribVal = attrValNum.ToStringEx(ValueLocation.Server);
					}
				}
				else
				{
					attribVal = "[NULL]";
				}
			}

			var resourceRow = MyResourceDAC.GetResources().FindByID(logRecord.ResID);
			var resError = resourceRow.DisplayName;
			beforeNotifyContext.ResourceRow = resourceRow;
			var mailSubjPrefix = MyAlertDAC.GetSeverityCodes().FindBySeverity(severityDefinition.Severity).ColorCode;
			beforeNotifyContext.SeverityColor = mailSubjPrefix;
			beforeNotifyContext.AttributeValue = attribVal;
			dataContext = BeforeNotifyContext.StoreContext(dataContext, beforeNotifyContext);
			// These lists are shared across all alert users of the severity, so each address gets
			// at most one e-mail and one page per call.
			var emailedList = new List<string>();
			var pagedList = new List<string>();

			//iterate through all the alert users in the alert and generate a message from them
			foreach (var alertUserRec in severityDefinition.GetAlertUserRows())
			{
				// The "SNMP Manager" entry never receives a message. It can only trigger a trap in
				// TrapsForNotifiedAlertsOnly mode, and it does not count as a send.
				if (alertUserRec.Username == "SNMP Manager")
				{
					if (alertUserRec.ContactMethodEnum == ContactMethodOption.Trap
						&& TrapSettings.Enabled && TrapSettings.Mode == TrapMode.TrapsForNotifiedAlertsOnly
						&& !alert.TrapIssued)
					{
						SendAlertTrap(alert, severityDefinition, logRecord, logTypeDataTable.FindByID(logRecord.LogTypeID));
					}
					continue;
				}
				// The recipient lookup adds the addresses it returns to the shared lists.
				var recipientsList = FindRecipients(alertUserRec, emailedList, pagedList);

				foreach (var recipient in recipientsList)
				{
					GenerateAndSendMessages(recipient, mailSubjPrefix, attributeRow.Name, resError, logRecord, attribVal, alert, beforeNotifyPlugins, afterMessagePreparedPlugins, ref returnValue, alertUserRec, dataContext);
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Builds the recipients for one alert user row and skips any address already in emailed or
		/// paged. Disabled rows, rows with method "none" and invalid contacts yield an empty list.
		/// </summary>
		public static List<RecipientInfo> FindRecipients(AlertDefinitionDS.AlertUserRow alertUserRec,
														 List<string> emailed,
														 List<string> paged)
		{
			var recipientInfos = new List<RecipientInfo>();

			if (alertUserRec.Disabled || alertUserRec.ContactMethod.Equals("none", StringComparison.InvariantCultureIgnoreCase) ||
				!alertUserRec.ContactIsValid)
			{
				return recipientInfos;
			}

			var getEmail = alertUserRec.ContactMethodEnum == ContactMethodOption.EmailOnly ||
						   alertUserRec.ContactMethodEnum == ContactMethodOption.Both;
			var getPager = alertUserRec.ContactMethodEnum == ContactMethodOption.PagerOnly ||
						   alertUserRec.ContactMethodEnum == ContactMethodOption.Both;

			var recipient = new RecipientInfo();

			// For a group, each member's e-mail and pager flags are ANDed with the user row's
			// contact method. The group result is returned without using the row's own username or
			// address.
			if (!alertUserRec.IsAlertGroupIDNull())
			{
				var personalRecs = MyAlertDAC.GetAlertDefinitionDS().AlertRecipientGroupMembership;
				foreach (DataRow record in personalRecs.Select("AlertGroupID = " + alertUserRec.AlertGroupID))
				{
					var personalRec = (AlertDefinitionDS.AlertRecipientGroupMembershipRow)record;
					if (!string.IsNullOrEmpty(personalRec.Username))
					{
						recipient = FindRecipientFromUsername(personalRec.Username, getEmail && personalRec.IsEmail, getPager && personalRec.IsPager, emailed, paged);
					}
					else
					{
						recipient = FindRecipientFromEmailAddress(personalRec.EmailAddress, getEmail && personalRec.IsEmail, getPager && personalRec.IsPager, emailed, paged);
					}
					if (!string.IsNullOrEmpty(recipient.Email) || !string.IsNullOrEmpty(recipient.Pager))
					{
						recipientInfos.Add(recipient);

						if (!string.IsNullOrEmpty(recipient.Email))
						{
							emailed.Add(recipient.Email);
						}
						if (!string.IsNullOrEmpty(recipient.Pager))
						{
							paged.Add(recipient.Pager);
						}
					}
				}
				return recipientInfos;
			}

			if (!alertUserRec.UsernameIsDummy && !string.IsNullOrEmpty(alertUserRec.Username))
			{
				recipient = FindRecipientFromUsername(alertUserRec.Username, getEmail, getPager, emailed, paged);
			}

			// When both a username and an e-mail address are set, the address lookup replaces the
			// username result entirely.
			if (!string.IsNullOrEmpty(alertUserRec.EmailAddress))
			{
				recipient = FindRecipientFromEmailAddress(alertUserRec.EmailAddress, getEmail, getPager, emailed,
						paged);
			}

			if (!string.IsNullOrEmpty(recipient.Email) || !string.IsNullOrEmpty(recipient.Pager))
			{
				recipientInfos.Add(recipient);

				if (!string.IsNullOrEmpty(recipient.Email))
				{
					emailed.Add(recipient.Email);
				}

				if (!string.IsNullOrEmpty(recipient.Pager))
				{
					paged.Add(recipient.Pager);
				}
			}

			return recipientInfos;
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We don't want to ever hang up the DataFiler - we log error instead.")]
		public static RecipientInfo FindRecipientFromUsername(string username,
															  bool getEmail,
															  bool getPager,
															  List<string> emailed,
															  List<string> paged)
		{
			var recipientInfo = new RecipientInfo();

			MembershipUser user = null;
			var couldntLogMissingUserError = false;
			try
			{
				user = MembershipProviderHelper.GetMembershipUser(username);
			}
			catch (Exception ex)
			{
				// If something bad happens, don't hang up the DataFiler; we want to proceed with sending the message
				CommonALC.LogError(new MembershipProviderException(ex));
				couldntLogMissingUserError = true;
			}

			if (user == null)
			{
				// An exception was already logged for this user, so a second error is not logged.
				if (!couldntLogMissingUserError)
				{
					CommonALC.LogError(new MissingUserMembershipInfoException(username));
				}

				// Fall back to the potentially stale profile email address if we aren't able to validate with the MembershipUser authentication provider.
				recipientInfo.Profile = ProfileCommon.GetProfile(username);
			}
			else
			{
				if (getEmail && !emailed.Contains(user.Email, StringComparer.CurrentCultureIgnoreCase))
				{
					recipientInfo.Email = user.Email;
				}

				if (getPager && !paged.Contains(user.Email, StringComparer.CurrentCultureIgnoreCase))
				{
					recipientInfo.Pager = user.Email;
				}

				recipientInfo.Profile = ProfileCommon.GetProfile(user.UserName);
			}

			if (recipientInfo.Profile == null)
				CommonALC.LogError(new MissingUserProfileException(username));
			else
			{
				var emailAddress = recipientInfo.Profile.EmailAddress;

				// A profile address that differs from the membership e-mail is overwritten and
				// saved, so the membership e-mail is used.
				if (user != null && !string.IsNullOrEmpty(user.Email) && !string.Equals(user.Email, emailAddress, StringComparison.CurrentCultureIgnoreCase))
				{
					// Save email address in profile if it's out of date
					var profile = ProfileCommon.GetProfile(user.UserName);
					profile.EmailAddress = user.Email;
					profile.Save();
					emailAddress = user.Email;
				}

				// A non-empty override address takes priority over both the membership and profile
				// addresses.
				if (!string.IsNullOrEmpty(recipientInfo.Profile.OverrideEmailAddress))
				{
					emailAddress = recipientInfo.Profile.OverrideEmailAddress;
				}

				if (!string.IsNullOrEmpty(emailAddress)
					&& getEmail && !emailed.Contains(emailAddress, StringComparer.CurrentCultureIgnoreCase))
				{
					recipientInfo.Email = emailAddress;
				}

				// The profile pager address replaces any pager value set above when it is
				// non-empty and not yet paged.
				emailAddress = recipientInfo.Profile.PagerAddress;

				if (!string.IsNullOrEmpty(emailAddress)
					&& getPager && !paged.Contains(emailAddress, StringComparer.CurrentCultureIgnoreCase))
				{
					recipientInfo.Pager = emailAddress;
				}
			}
			return recipientInfo;
		}
		public static RecipientInfo FindRecipientFromEmailAddress(string emailAddress, bool getEmail, bool getPager, List<string> emailed, List<string> paged)
		{
			var recipientInfo = new RecipientInfo();
			// Duplicates are compared without regard to case.
			if (getEmail && !emailed.Contains(emailAddress, StringComparer.CurrentCultureIgnoreCase))
			{
				recipientInfo.Email = emailAddress;
			}
			if (getPager && !paged.Contains(emailAddress, StringComparer.CurrentCultureIgnoreCase))
			{
				recipientInfo.Pager = emailAddress;
			}
			return recipientInfo;
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We don't want to ever hang up the DataFiler - we log error instead.")]
		private static void GenerateAndSendMessages(RecipientInfo recipient, string svrColor, string attrName, string resName,
			InternalLogDS.LogRow logRecord, string attrValue, AlertDS.CurrentAlertRow alert, IEnumerable<IBeforeNotify> beforeNotifyPlugins, IEnumerable<IAfterAlertEngineNotifyMessagePrepared> afterMessagePreparedPlugins, ref bool returnValue, AlertDefinitionDS.AlertUserRow alertUserRec, Dictionary<string, object> dataContext)
		{
			//keep all generated messages here until they get properly sent.
			var cMethods = new List<ContactMethodOption>();
			var cAddresses = new List<string>();
			var cSubjects = new List<string>();
			var cBodies = new List<string>();

			// Up to two messages per recipient. GenerateMessage adds nothing for an empty address,
			// which keeps the four lists index-aligned.
			GenerateMessage(cMethods, cAddresses, cSubjects, cBodies, ContactMethodOption.EmailOnly, recipient.Email,
							recipient.Profile, svrColor, attrName, resName, logRecord.Context, attrValue, alert.CurrentAlertID);

			GenerateMessage(cMethods, cAddresses, cSubjects, cBodies, ContactMethodOption.PagerOnly, recipient.Pager,
							recipient.Profile, svrColor, attrName, resName, logRecord.Context, attrValue, alert.CurrentAlertID);

			var returnValueCopy = returnValue;
			// Sends are aborted if any before-notify plugin returns false. All() stops at the
			// first false, so later plugins are not called. A ref parameter cannot be used inside
			// a lambda, so returnValue goes through a local copy.
			var abortSends = !(beforeNotifyPlugins == null
							   || !beforeNotifyPlugins.Any()
							   || beforeNotifyPlugins.All(p =>
											p.BeforeNotify(ref returnValueCopy, cMethods, cAddresses, alertUserRec, logRecord, alert, dataContext)));
			returnValue = returnValueCopy;
			if (!abortSends)
			{
				//ok now cMethods, cAddresses, cSubjects, and cBodies are all strings that need to be subbed in for context, email or username,
				//then sent out.
				var alertsDS = (AlertDS)alert.Table.DataSet;

				for (var i = 0; i < cMethods.Count; ++i)
				{
					//replace macros in subject and body for each message to be sent.
					var subject = CommonALC.ProcessMacros(cSubjects[i], logRecord, FormatAttrValForSubject(attrValue), alertUserRec, alert.CurrentAlertID);
					var body = CommonALC.ProcessMacros(cBodies[i], logRecord, attrValue, alertUserRec, alert.CurrentAlertID);

					// invoke all after-prepared plug-ins
					foreach (var afterPlugin in afterMessagePreparedPlugins)
						afterPlugin.AfterAlertEngineNotifyMessagePrepared(ref subject, ref body, cAddresses[i], cMethods[i], logRecord, alertUserRec, dataContext);

					// Only the stored copy is truncated. The mail goes out with the full subject
					// and body.
					var message = subject + "\r\n" + body;

					// Truncate message if the length exceeds the DB field maximim
					var maxLength = Database.GetInstance().GetTableColumnInfo("AlertMessages", "Message").MaxLength;
					if (message.Length > maxLength)
					{
						message = message.Substring(0, maxLength);
					}
					string errString;
					if (CommonALC.SendMail(cAddresses[i], subject, body, cMethods[i] == ContactMethodOption.EmailOnly, false,
									out errString))
					{
						//if successful, add a alertMessage row to be saved later.
						var alertMessageRow = alertsDS.AlertMessage.NewAlertMessageRow();
						alertMessageRow.ContactMethod = cMethods[i].ToString();
						alertMessageRow.ContactAddress = cAddresses[i];
						alertMessageRow.Username = alertUserRec.UsernameIsDummy ? "" : alertUserRec.Username;
						alertMessageRow.LogTypeID = logRecord.LogTypeID;

						if (logRecord.LogID > 0)
						{
							alertMessageRow.TableRowID = logRecord.LogID;
						}
						else
						{
							alertMessageRow.SetTableRowIDNull();
						}

						alertMessageRow.CurrentAlertID = alert.CurrentAlertID;
						alertMessageRow.Message = message;
						alertMessageRow.DateTimeSent = DateTime.UtcNow;
						alertsDS.AlertMessage.AddAlertMessageRow(alertMessageRow);

						// The result is true once any single send succeeds for any recipient.
						returnValue = true;

						// pulse99-656
						var typeOfAlert = "MainHeaderAlert";
						// A successful send clears the header warning left by an earlier failed
						// send.
						if (!string.IsNullOrEmpty(MyMiscDac.SelectKeyValue(typeOfAlert)))
						{
							MyMiscDac.DeleteKeyValue(typeOfAlert, null);
						}
						continue;
					}

					CommonALC.LogError(new AlertDeliveryException(alertUserRec.UsernameIsDummy
						? cAddresses[i]
						: alertUserRec.Username + " [" + cAddresses[i] + "]", attrName, svrColor, subject + "\r\n" + body, errString));

					// Send Notification up to MainHeaderAlert
					var headerAlertMessage = $"The most recent attempt to send an alert notification email from {Environment.MachineName} failed. Verify the SMTP settings in the System Pulse Configuration Editor are correct. Error: {errString}";
					// After a failed send, the warning shown in the header is replaced with this
					// one.
					MyMiscDac.UpsertKeyValue("MainHeaderAlert", headerAlertMessage, null);
				}
			}
		}
		#endregion //Messaging

		#region Static Methods

		#region Messages
		public static void GenerateMessage(List<ContactMethodOption> cMethods, List<string> cAddresses,
											List<string> cSubjects, List<string> cBodies,
											ContactMethodOption method, string address, ProfileCommon profile,
											string svrColor, string attrName, string resName, string context,
											string attrValue, int alertID, bool testAlertEmail = false)
		{
			// Returning before any Add keeps cMethods, cAddresses, cSubjects and cBodies the same
			// length.
			if (string.IsNullOrEmpty(address))
			{
				return;
			}

			cMethods.Add(method);
			cAddresses.Add(address);

			var pageFlag = method == ContactMethodOption.PagerOnly;

			//determine subject, in order of precedence
			//profile > sysconfig > default
			string s = null;
			// The subject is taken from the profile template, then the system template, then a
			// built-in default.
			if (profile != null)
				s = pageFlag ? profile.PagerSubjectTemplate : profile.EmailSubjectTemplate;
			if (string.IsNullOrEmpty(s))
				s = pageFlag ? CommonALC.PagerSubjectTemplate : CommonALC.EmailSubjectTemplate;
			if (string.IsNullOrEmpty(s))
				s = pageFlag
					? string.Format("{0}:{1}:{2}:{3}", svrColor, resName, attrName, FormatAttrValForSubject(attrValue))
					: string.Format("{0} : {1}", svrColor, attrName);

			cSubjects.Add(s);

			//determine body, in order of precedence
			//profile > sysconfig > default
			s = null;
			if (profile != null)
				s = pageFlag ? profile.PagerBodyTemplate : profile.EmailBodyTemplate;
			if (string.IsNullOrEmpty(s))
				s = pageFlag ? CommonALC.PagerBodyTemplate : CommonALC.EmailBodyTemplate;
			if (string.IsNullOrEmpty(s))
			{
				if (pageFlag)
				{
					s = string.Empty;
				}
				else
				{
					var sbDef = new StringBuilder();
					// Example: with Red, CPU, Srv1, context C: and value 95, the default body is
					// "Red : CPU\nSrv1\nCPU(C:) = 95". Without a context the last line is "CPU =
					// 95".
					sbDef.AppendFormat("{0} : {1}\n{2}\n{1}", svrColor, attrName, resName);
					if (!string.IsNullOrEmpty(context))
						sbDef.AppendFormat("({0}) = ", context);
					else
						sbDef.Append(" = ");
					sbDef.Append(attrValue);
					s = sbDef.ToString();
				}
			}
			// The alert link is appended to every e-mail body, including custom templates, except
			// for test e-mails. Pages never get it.
			if (!pageFlag && !testAlertEmail)
			{
				s += "\n\n" + CommonUtilities.AlertViewOneUri.ToString() + "?AlertID=" + alertID;
			}
			cBodies.Add(s);
		}

		private static string FormatAttrValForSubject(string attrVal)
		{
			// attrVal must not be null. Example: an 80-character value becomes its first 75
			// characters plus "...", 78 in total.
			return attrVal.Length > 75 ? attrVal.Substring(0, 75) + "..." : attrVal;
		}

		#endregion

		#endregion

		#endregion
	}

	#endregion
}
