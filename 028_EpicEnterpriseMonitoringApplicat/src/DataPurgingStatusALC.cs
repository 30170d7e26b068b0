/*
 * Loads the purge-status rows whose names start with "DP-" through MiscTableDAC and turns them
 * into a task status, local times, per-table durations, throttle figures and messages. GetInstance
 * returns one shared object and reloads all fields before handing it out, so every caller sees the
 * state of the most recent load. A field is null when its row was not found, and each getter then
 * falls back to DateTime.MinValue, TimeSpan.Zero, an empty string or 0. LogFailure writes rows but
 * does not update the loaded fields; they change only on the next Refresh.
 */
using System;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
	public sealed class DataPurgingStatusALC
	{
	    /// <summary>
	    /// The single shared instance. Each GetInstance call overwrites its fields, so a caller
	    /// holding it can see values change when another caller refreshes.
	    /// </summary>
	    private static readonly DataPurgingStatusALC _instance = new DataPurgingStatusALC();
		private TimeStampRow _rStart;
		private TimeStampRow _rFinish;
		private TimeStampRow _rOngoing;
		private TimeStampRow _rCurTbl;

		private TimeStampRow _rLogsBng;
		private TimeStampRow _rLogsEnd;
		private TimeStampRow _rLogsIB;
		private TimeStampRow _rLogsIE;

		private TimeStampRow _rErrMsg;
		private TimeStampRow _rNFErrs;

		private TimeStampRow _rThrottle;

		private TimeStampRow _rDelLogsStart;
        private TimeStampRow _rDelLogsEnd;

        private TimeStampRow _rDelServerUpdateLogsStart;
        private TimeStampRow _rDelServerUpdateLogsEnd;

        private TimeStampRow _rDelClientUpdateLogsStart;
        private TimeStampRow _rDelClientUpdateLogsEnd;

        private TimeStampRow _rDelErrorsStart;
        private TimeStampRow _rDelErrorsEnd;

        private TimeStampRow _rDelCurrentAlertsStart;
        private TimeStampRow _rDelCurrentAlertsEnd;

        private TimeStampRow _rDelCurrentAlertLogsStart;
        private TimeStampRow _rDelCurrentAlertLogsEnd;

        private TimeStampRow _rDelAlertMessagesStart;
        private TimeStampRow _rDelAlertMessagesEnd;

        private TimeStampRow _rDelContextsStart;
        private TimeStampRow _rDelContextsEnd;

        private TimeStampRow _rDelResourcesStart;
        private TimeStampRow _rDelResourcesEnd;

		private TimeStampRow _rMaintStart;
		private TimeStampRow _rMaintEnd;

		/// <summary>
		/// Its Description holds semicolon-separated fields read by MinThrottle, MaxThrottle and
		/// TotalWaitTime: minimum, maximum, then total wait.
		/// </summary>
		private TimeStampRow _rThrottleSummary;

	    private TimeStampRow _rServerName;

		private MiscTableDAC _myMiscTableDac;

		private MiscTableDAC MyMiscTableDAC
		{
			// Fetched on first use and then kept for later calls.
			get { return _myMiscTableDac ?? (_myMiscTableDac = MiscTableDAC.GetInstance()); }
		}

		private DataPurgingStatusALC(){
		}

		public static DataPurgingStatusALC GetInstance(){
			// Refreshing before returning means every call reloads the rows, even when the caller
			// only wants one value.
			_instance.Refresh();
			return _instance;
		}

		public void Refresh()
		{
			// One selection by prefix, then a lookup per name. A name with no row leaves its field
			// null.
			TimeStampDataTable _tsDataTable = MyMiscTableDAC.SelectTimeStamps(@"DP-");

			_rStart = _tsDataTable.FindByName(@"DP-Start");
			_rFinish = _tsDataTable.FindByName(@"DP-Finish");
			_rOngoing = _tsDataTable.FindByName(@"DP-Ongoing");
            _rCurTbl = _tsDataTable.FindByName(TimestampLabels.DPCurrentTable);

			_rLogsBng = _tsDataTable.FindByName(@"DP-LogsBng");
			_rLogsEnd = _tsDataTable.FindByName(@"DP-LogsEnd");
			_rLogsIB = _tsDataTable.FindByName(@"DP-LogsIB");
			_rLogsIE = _tsDataTable.FindByName(@"DP-LogsIE");
			
			_rErrMsg = _tsDataTable.FindByName(@"DP-ErrMsg");
			_rNFErrs = _tsDataTable.FindByName("DP-NFErrs");

			_rThrottle = _tsDataTable.FindByName("DP-Thrtl");

            _rDelLogsStart = _tsDataTable.FindByName("DP-DelLogsStart");
            _rDelLogsEnd = _tsDataTable.FindByName("DP-DelLogsEnd");

            _rDelClientUpdateLogsStart = _tsDataTable.FindByName("DP-ClientUpdateLogsStart");
            _rDelClientUpdateLogsEnd = _tsDataTable.FindByName("DP-ClientUpdateLogsEnd");

            _rDelServerUpdateLogsStart = _tsDataTable.FindByName("DP-ServerUpdateLogsStart");
            _rDelServerUpdateLogsEnd = _tsDataTable.FindByName("DP-ServerUpdateLogsEnd");

            _rDelErrorsStart = _tsDataTable.FindByName("DP-ErrorsStart");
            _rDelErrorsEnd = _tsDataTable.FindByName("DP-ErrorsEnd");

            _rDelCurrentAlertsStart = _tsDataTable.FindByName("DP-CurrentAlertsStart");
            _rDelCurrentAlertsEnd = _tsDataTable.FindByName("DP-CurrentAlertsEnd");

            _rDelCurrentAlertLogsStart = _tsDataTable.FindByName("DP-CurrentAlertLogsStart");
            _rDelCurrentAlertLogsEnd = _tsDataTable.FindByName("DP-CurrentAlertLogsEnd");

            _rDelAlertMessagesStart = _tsDataTable.FindByName(TimestampLabels.DPAlertMessagesStart);
            _rDelAlertMessagesEnd = _tsDataTable.FindByName(TimestampLabels.DPAlertMessagesEnd);

            _rDelContextsStart = _tsDataTable.FindByName("DP-ContextsStart");
            _rDelContextsEnd = _tsDataTable.FindByName("DP-ContextsEnd");

            _rDelResourcesStart = _tsDataTable.FindByName("DP-ResourcesStart");
            _rDelResourcesEnd = _tsDataTable.FindByName("DP-ResourcesEnd");

			_rMaintStart = _tsDataTable.FindByName("DP-MaintStart");
			_rMaintEnd = _tsDataTable.FindByName("DP-MaintEnd");
			_rThrottleSummary = _tsDataTable.FindByName("DP-ThrtlSummary");

            _rServerName = _tsDataTable.FindByName("DP-ServerName");
		}

		public void LogFailure(DataPurgingTaskStatus taskStatus, string failureMessage)
		{
			try
			{
				// The status number goes into the "DP-Finish" Description, where TaskStatus parses
				// it back.
				MyMiscTableDAC.UpsertTimeStamp(@"DP-Finish", ((int)taskStatus).ToString());
				// The message is cut to fit the TimeStamps.Description column. Any exception is
				// swallowed, so logging a failure never throws to the caller.
				MyMiscTableDAC.UpsertTimeStamp(@"DP-ErrMsg", Database.GetInstance().TruncateString(failureMessage, "TimeStamps", "Description"));
			}
			catch { }
		}

		public DataPurgingTaskStatus TaskStatus
		{
			get
			{
				// Without both a start row and an ongoing row, no run is known.
				if (_rStart == null || _rOngoing == null)
				{
					return DataPurgingTaskStatus.NotRunning;
				}
				else if (_rFinish == null || _rFinish.TimeStamp < _rOngoing.TimeStamp)
				{
					// A run counts as in progress while the finish row is absent or older than the
					// latest ongoing mark.
					return DataPurgingTaskStatus.InProgress;
				}
				else
				{
					int status;
					// If the text does not parse, status stays 0 and the result is Success. For
					// example, "0" or "abc" gives Success, while "3" is cast directly to the enum.
					Int32.TryParse(_rFinish.Description, out status);
					return status != 0 ? (DataPurgingTaskStatus)status : DataPurgingTaskStatus.Success;
				}
			}
		}

		public string TaskStatusText
		{
			get { return CommonUtilities.GetEnumDescription(TaskStatus); }
		}

		public DateTime StartTime
		{
			get
			{
				if (_rStart == null)
					return DateTime.MinValue;
				return _rStart.TimeStamp.ToLocalTime();
			}
		}

		public DateTime FinishTime
		{
			get
			{
				if (_rFinish == null)
					return DateTime.MinValue;
				return _rFinish.TimeStamp.ToLocalTime();
			}
		}

		public TimeSpan  Duration
		{
			get
			{
				// A missing row gives DateTime.MinValue for that side, so the span is not zero.
				// For example, a start with no finish gives a large negative value.
				return FinishTime - StartTime;
			}
		}

        /// <summary>
        /// Each per-table duration pairs its start and end rows through GetDuration, which gives
        /// zero when either row is missing.
        /// </summary>
        public TimeSpan LogsDuration
        {
            get { return GetDuration(_rDelLogsStart, _rDelLogsEnd); }
        }

        public TimeSpan ServerUpdateDuration
        {
            get { return GetDuration(_rDelServerUpdateLogsStart, _rDelServerUpdateLogsEnd); }
        }

        public TimeSpan ClientUpdateDuration
        {
            get { return GetDuration(_rDelClientUpdateLogsStart, _rDelClientUpdateLogsEnd); }
        }

        public TimeSpan ErrorsDuration
        {
            get { return GetDuration(_rDelErrorsStart, _rDelErrorsEnd); }
        }

        public TimeSpan CurrentAlertsDuration
        {
            get { return GetDuration(_rDelCurrentAlertsStart, _rDelCurrentAlertsEnd); }
        }

        public TimeSpan CurrentAlertLogsDuration
        {
            get { return GetDuration(_rDelCurrentAlertLogsStart, _rDelCurrentAlertLogsEnd); }
        }

        public TimeSpan AlertMessagesDuration
        {
            get { return GetDuration(_rDelAlertMessagesStart, _rDelAlertMessagesEnd); }
        }

        public TimeSpan ContextsDuration
        {
            get { return GetDuration(_rDelContextsStart, _rDelContextsEnd); }
        }

        public TimeSpan ResourcesDuration
        {
            get { return GetDuration(_rDelResourcesStart, _rDelResourcesEnd); }
        }

        public TimeSpan MaintDuration
        {
            get { return GetDuration(_rMaintStart, _rMaintEnd); }
        }    

        public int MinThrottle
        {
            get
            {
                // The first field is a fraction shown as a percentage. "0.755" becomes 75.5, and
                // the int cast truncates it to 75. A missing row, an empty field or unparsable
                // text gives 0.
                string[] values = _rThrottleSummary != null ? _rThrottleSummary.Description.Split(';') : null;
                double tmp = 0;
                if (values != null && values.Length > 0 && double.TryParse(values[0], out tmp))
                {
                    tmp *= 100;
                }

                return (int)tmp;
            }
        }

        public int MaxThrottle
        {
            get
            {
                // Same scheme as MinThrottle, but using the second field.
                string[] values = _rThrottleSummary != null ? _rThrottleSummary.Description.Split(';') : null;
                double tmp = 0;
                if (values != null && values.Length > 1 && double.TryParse(values[1], out tmp))
                {
                    tmp *= 100;
                }

                return (int)tmp;
            }
        }

        public int TotalWaitTime
        {
            get
            {
                // The third field is parsed as a whole number with no scaling. A failed parse
                // leaves 0.
                string[] values = _rThrottleSummary != null ? _rThrottleSummary.Description.Split(';') : null;
                int tmp = 0;
                if (values != null && values.Length > 2)
                {
                    int.TryParse(values[2], out tmp);
                }

                return tmp;
            }
        }

        public string CurrentTable
        {
            get { return _rCurTbl == null ? string.Empty : _rCurTbl.Description; }
        }

        public bool CurrentTableIsLogs 
        {
            // Case-insensitive prefix test on the current table's name. When the row is missing,
            // CurrentTable is empty and this is false.
            get { return CurrentTable.StartsWith("Logs", StringComparison.InvariantCultureIgnoreCase); }
        }

        public string ServerName
        {
            get { return _rServerName == null ? string.Empty : _rServerName.Description; }
        }

		public DateTime LogsDateRangeBegin
		{
			get
			{
				DateTime begin = DateTime.MinValue;
				// The Description text is parsed as a date and then converted to local time. A
				// missing row or failed parse returns DateTime.MinValue unconverted.
				if (_rLogsBng != null && DateTime.TryParse(_rLogsBng.Description, out begin))
				{
					return begin.ToLocalTime();
				}
				return begin;
			}
		}

		public DateTime LogsDateRangeEnd
		{
			get
			{
				DateTime end = DateTime.MinValue;
				if (_rLogsEnd != null && DateTime.TryParse(_rLogsEnd.Description, out end))
				{
					return end.ToLocalTime();
				}
				return end;
			}
		}

		public DateTime LogsCurrentIntervalBegin
		{
			get
			{
				DateTime begin = DateTime.MinValue;
				if (_rLogsIB != null && DateTime.TryParse(_rLogsIB.Description, out begin))
				{
					return begin.ToLocalTime();
				}
				return begin;
			}
		}

		public DateTime LogsCurrentIntervalEnd
		{
			get
			{
				DateTime end = DateTime.MinValue;
				if (_rLogsIE != null && DateTime.TryParse(_rLogsIE.Description, out end))
				{
					return end.ToLocalTime();
				}
				return end;
			}
		}

		public string Summary
		{
			// The ongoing row's Description serves as the progress summary text.
			get { return _rOngoing == null ? string.Empty : _rOngoing.Description; }
		}

		public int NonFatalErrors
		{
			// Gives 0 when the row is missing or its text is not an integer.
			get { int result; return _rNFErrs == null || !Int32.TryParse(_rNFErrs.Description, out result) ? 0 : result; }
		}

		public string FailureMessage
		{
			get { return _rErrMsg == null ? string.Empty : _rErrMsg.Description; }
		}

		public string ThrottleMessage
		{
			get { return _rThrottle == null ? string.Empty : _rThrottle.Description; }
		}

		public TimeSpan GetDuration(TimeStampRow startRow, TimeStampRow endRow)
		{
			// Both ends are converted to local time before subtracting. An end earlier than its
			// start gives a negative span, and a missing row on either side gives zero.
			return startRow != null && endRow != null
			           ? endRow.TimeStamp.ToLocalTime() - startRow.TimeStamp.ToLocalTime()
			           : TimeSpan.Zero;
		}
	}

}
