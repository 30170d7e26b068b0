namespace DorroRio.Diagnostics
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Threading;

	using DorroRio.Diagnostics.Internal;
	using DorroRio.Extensions;
	using DorroRio.Properties;

	/// <summary>
	/// This is a custom version of <see cref="System.Diagnostics.Trace"/> 
	/// TraceWriterImplementation by which Hyperspace team can do any debugging we would like.
	/// </summary>
	public static class TraceWriter
	{
		/// <summary>
		/// The category for all Hyperspace Trace messages.
		/// </summary>
		public const string DiagnosticsTraceCategory = "EpicTrace";

		/// <summary>
		/// Used in the back-end by any tools that track the Hyperspace Trace messages.
		/// </summary>
		public const string SourceName = DiagnosticsTraceCategory;

		/// <summary>
		/// Dictionary key for (optional) info about an exception that is prepended to the exception
		/// but is not present in <see cref="Exception.StackTrace"/>.
		/// </summary>
		private const string TraceXExceptionInfo = "TraceXExceptionErrorInfo";

		/// <summary>
		/// Exception.Data key used to indicate what string is used to generate the TraceX error code. Added
		/// for hashing purposes, IE strings that need to be unique enough to produce a unique error code
		/// but which unique string doesn't appear in the error message.
		/// </summary>
		public static readonly string ErrorCodeUniqueifierDataKey = "DorroRio.ErrorCodeUniqueificationString";

		/// <summary>
		/// Exception.Data key used to indicate what string is used to generate the TraceX error code for
		/// internal environments. To be used when the Hyperspace environment in question needs a custom
		/// uniqueifier for this TraceX to be put in its own category within DCA for that environment,
		/// while doing nothing to the uniqueifier used by <see cref="ErrorCodeUniqueifierDataKey"/>
		/// for this TraceX.
		/// </summary>
		public static readonly string ErrorCodeGeneratingMsgDataKey = "DorroRio.ErrorCodeGeneratingMsgDataKey";

		/// <summary>
		/// Exception.Data key used to indicate the table and command being invoked when a server error occurs.
		/// </summary>
		public static readonly string ExceptionDataCallingCommand = "CallingCommand";

		/// <summary>
		/// AsyncLocal gives each async flow its own indent depth. A child flow starts from its
		/// parent's value, but increments made inside the child never flow back to the parent.
		/// </summary>
		internal static readonly AsyncLocal<int> IndentLevel = new();

		static TraceWriter()
		{
			// The source is created once per AppDomain, and every write in this class goes through
			// it.
			TraceSource = new TraceSource(SourceName);
			// The "Verbose" switch lets events of every level through, so only the attached
			// listeners decide what is kept.
			TraceSource.Switch = new SourceSwitch("EpicTraceSwitch", "Verbose");
		}

		/// <summary>
		/// Gets the trace source.
		/// </summary>
		/// <value>The trace source.</value>
		public static TraceSource TraceSource { get; private set; }

		/// <summary>
		/// Starts writing a new trace block. This object is disposable, and will automatically end the trace when the containing scope is exited.
		/// But you can also manually End the block with End().
		/// </summary>
		/// <param name="ownerType">Type of the owner.</param>
		/// <param name="methodName">Name of the method.</param>
		/// <returns></returns>
		public static TraceBlock StartBlock(Type ownerType, [CallerMemberName] string methodName = "")
		{
			// A block is still returned when tracing is off, so callers can wrap StartBlock in a
			// using statement without a null check.
			if (!TraceWriterConfiguration.Enabled)
			{
				return new TraceBlock(true);
			}

			// Event id 5 marks a block start and is paired with id 6 written by EndBlock, so the
			// two ids must stay matched.
			TraceSource.TraceData(TraceEventType.Information, 5, new object[] { ownerType, methodName });

			// The indent is raised only when syncing with Trace, and EndBlock lowers it under the
			// same condition.
			if (TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				// Inherit indent
				Trace.IndentLevel = IndentLevel.Value;
				Trace.WriteLine(string.Format("StartBlock: Type: {0} Method: {1}", ownerType, methodName), DiagnosticsTraceCategory);

				// now move it in one automatically
				IndentLevel.Value++;
			}

			return new TraceBlock();
		}

		/// <summary>
		/// Starts writing a new trace block. This object is disposable, and will automatically end the trace when the containing scope is exited.
		/// But you can also manually End the block with End().
		/// </summary>
		/// <param name="ownerType">Type of the owner.</param>
		/// <param name="methodName">Name of the method.</param>
		/// /// <param name="detail">optional extra details that need to be passed in.</param>
		/// <returns></returns>
		public static TraceBlock StartBlock(Type ownerType, string methodName, string detail)
		{
			// Same flow as the two-argument overload, with the detail added to both the event data
			// and the Trace line.
			if (!TraceWriterConfiguration.Enabled)
			{
				return new TraceBlock(true);
			}

			TraceSource.TraceData(TraceEventType.Information, 5, new object[] { ownerType, methodName, detail });
			if (TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				// Inherit indent
				Trace.IndentLevel = IndentLevel.Value;
				Trace.WriteLine(string.Format("StartBlock: Type: {0} Method: {1} Details: {2}", ownerType, methodName, detail), DiagnosticsTraceCategory);

				// now move it in one automatically
				IndentLevel.Value++;
			}

			return new TraceBlock();
		}

		/// <summary>
		/// Writes a message to the trace.
		/// </summary>
		/// <remarks>
		/// These messages are normally visible only when debugging a check in and are not Reported.  To publish an informational message 
		/// to telemetry, see TraceTrigger and TriggerAlert. 
		/// </remarks>
		/// <param name="value">The value.</param>
		public static void Write(string value)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}
			InternalTraceWriter.WriteInternal(value, true);
		}

		/// <summary>
		/// Writes a property and its value to the trace. A shortcut for Write($"{propertyName}={value}").
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="value"></param>
		public static void WriteProperty(string propertyName, object value)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}
			Write($"{propertyName}={value}");
		}

		/// <summary>
		/// Writes an error to the trace.
		/// </summary>
		/// <returns></returns>
		public static void WriteError(string value)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}
			InternalTraceWriter.WriteErrorInternal(value, true);  // Write to Visual studio debug window
		}

		/// <summary>
		/// Writes an error to the trace.
		/// </summary>
		/// <param name="exception">The exception.</param>
		public static void WriteError(Exception exception)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}
			WriteErrorInternal(exception, true, false);  // Write to Visual studio debug window
		}

		/// <summary>
		/// Writes a warning to the trace.
		/// </summary>
		/// <param name="value">The value.</param>
		public static void WriteWarning(string value)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}
			InternalTraceWriter.WriteWarningInternal(value, true);
		}

		/// <summary>
		/// Writes a warning to the trace.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="oncePerDay">If true, sets </param>
		public static void WriteWarning(string value, bool oncePerDay)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}
			InternalTraceWriter.WriteWarningInternal(string.Empty, value, true, true, oncePerDay);
		}

		/// <summary>
		/// Write error with whether is once per day or not.
		/// </summary>
		/// <param name="exception">Exception object</param>
		/// <param name="oncePerDay">Whether is once per day or not</param>
		public static void WriteError(Exception exception, bool oncePerDay)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}
			WriteErrorInternal(exception, true, oncePerDay);  // Write to  Visual studio debug window
		}

		/// <summary>
		/// Write error
		/// </summary>
		/// <param name="value">Error</param>
		/// <param name="oncePerDay">Whether is once per day or not</param>
		public static void WriteError(string value, bool oncePerDay)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}
			InternalTraceWriter.WriteErrorInternal(value, true, oncePerDay);  // Write to  Visual studio debug window
		}

		/// <summary>
		/// Writes an alert to the trace.
		/// </summary>
		/// <param name="alertType">Type of the alert.</param>
		public static void TriggerAlert(AlertType alertType)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}

			TraceSource.TraceData(TraceEventType.Information, 10, (int)alertType);

			if (TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				// Inherit indent
				Trace.IndentLevel = IndentLevel.Value;
				Trace.WriteLine("Tracing alert triggered", DiagnosticsTraceCategory);
			}
		}

		/// <summary>
		/// Triggers the alert.
		/// </summary>
		/// <param name="alertType">Type of the alert.</param>
		/// <param name="internalOnly">If true, only triggers the alert if we are in an internal environment (as determined by a configured hook).</param>
		public static void TriggerAlert(AlertType alertType, bool internalOnly)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}

			// This check comes before internalOnly is tested, so the call throws even when
			// internalOnly is false.
			if (!InternalTraceWriter.IsHyperspaceWebTracingAdapterInitialized)
			{
				throw new InvalidOperationException($"Cannot invoke {nameof(TriggerAlert)}({nameof(AlertType)}, bool) without calling {nameof(InternalTraceWriter)}.{nameof(InternalTraceWriter.SetHyperspaceWebTracingAdapter)} to initialize it.");
			}

			// When internalOnly is false, the alert is raised without consulting the environment.
			if (!internalOnly || InternalTraceWriter.IsInternalEnvironment())
			{
				TriggerAlert(alertType);
			}
		}

		/// <param name="error">To be logged exception.</param>
		/// <param name="notificationLevel">The notification level for this event.</param>
		/// <param name="dlgDocumentedIn">The dlgDocumentedIn field specifies the entry in either SET_DLGs or RND_DLGs where you can document the situation(s) where the warning will be logged.</param>
		public static void LogSilentTraceX(Exception error, NotificationLevel notificationLevel, string dlgDocumentedIn)
		{
			LogSilentTraceX(error, notificationLevel, dlgDocumentedIn, null);
		}

		/// <param name="error">To be logged exception.</param>
		/// <param name="notificationLevel">The notification level for this event.</param>
		/// <param name="dlgDocumentedIn">The dlgDocumentedIn field specifies the entry in either SET_DLGs or RND_DLGs where you can document the situation(s) where the warning will be logged.</param>
		/// <param name="logSilentTraceXOptions">Logging options.</param>
		public static void LogSilentTraceX(Exception error, NotificationLevel notificationLevel, string dlgDocumentedIn, LogSilentTraceXOptions? logSilentTraceXOptions)
		{
			// The exception travels inside the options. Passing a null message makes the main
			// overload take its text from the exception.
			logSilentTraceXOptions = logSilentTraceXOptions ?? new LogSilentTraceXOptions();
			logSilentTraceXOptions.Error = error;
			LogSilentTraceX(null, true, notificationLevel, dlgDocumentedIn, logSilentTraceXOptions);
		}

		/// <param name="error">The error message</param>
		/// <param name="includeStackInErrorCodeHash">If true, include the stack in the error code hash calculation.</param>
		/// <param name="notificationLevel">The notification level for this event.</param>
		/// <param name="dlgDocumentedIn">The dlgDocumentedIn field specifies the entry in either SET_DLGs or RND_DLGs where you can document the situation(s) where the warning will be logged.</param>
		public static void LogSilentTraceX(string error, bool includeStackInErrorCodeHash, NotificationLevel notificationLevel, string dlgDocumentedIn)
		{
			LogSilentTraceX(error, includeStackInErrorCodeHash, notificationLevel, dlgDocumentedIn, null);
		}

		/// <param name="error">The error message</param>
		/// <param name="includeStackInErrorCodeHash">If true, include the stack in the error code hash calculation.</param>
		/// <param name="notificationLevel">The notification level for this event.</param>
		/// <param name="dlgDocumentedIn">The dlgDocumentedIn field specifies the entry in either SET_DLGs or RND_DLGs where you can document the situation(s) where the warning will be logged.</param>
		/// <param name="logSilentTraceXOptions">Logging options.</param>
		public static void LogSilentTraceX(string error, bool includeStackInErrorCodeHash, NotificationLevel notificationLevel, string dlgDocumentedIn, LogSilentTraceXOptions? logSilentTraceXOptions)
		{
			logSilentTraceXOptions = logSilentTraceXOptions ?? new LogSilentTraceXOptions();
			// Sources for the hash string, in order of preference:
			// options.ErrorCodeUniqueifierData, then the message, then the exception's
			// ErrorCodeUniqueifierDataKey entry.
			var dataCode = logSilentTraceXOptions.ErrorCodeUniqueifierData;
			// The caller stack is captured before any exception parsing, so it always names the
			// site that logged the event.
			var callerStack = InternalTraceWriter.GetStackTraceForLogSilentTraceX(nameof(LogSilentTraceX));

			if (string.IsNullOrEmpty(dataCode))
			{
				dataCode = error;
			}

			var ex = logSilentTraceXOptions.Error;
			if (string.IsNullOrEmpty(error))
			{
				if (ex != null)
				{
					string stack;
					ParseException(ex, out error, out stack);
					// The exception's own stack comes first, followed by the logging site. For
					// example: "<exception frames>\nLogged at:\n<caller frames>".
					callerStack = $"{stack}{Environment.NewLine}Logged at:{Environment.NewLine}{callerStack}";

					// C# exceptions can have an error code uniqueifier on their Data collection
					if (string.IsNullOrEmpty(dataCode))
					{
						// dataCode can only be empty here if the message was empty too, so the
						// Data entry is used only for exception-only calls.
						dataCode = ex.Data[ErrorCodeUniqueifierDataKey] as string;
					}
				}
			}

			// Only SilentInternalSilentExternal maps to Proactive, and Experimental maps to
			// Experimental. Every other level is sent as Warning.
			var traceXType = (notificationLevel == NotificationLevel.SilentInternalSilentExternal) ? TraceXType.Proactive : (notificationLevel == NotificationLevel.Experimental ? TraceXType.Experimental : TraceXType.Warning);

			string errorCodePrefix = null;
			if (traceXType == TraceXType.Experimental)
			{
				errorCodePrefix = "DLG" + dlgDocumentedIn;
			}
			// The DLG prefix is added after dataCode was taken from the message, so the prefix
			// never enters the hash string. For example, "x failed" hashes as "x failed", not
			// "From DLG 123: x failed".
			error = $"From DLG {dlgDocumentedIn}: {error}";

			// A default options object has IsOncePerDay set to true, so silent TraceX events are
			// once-per-day unless the caller clears that flag.
			var onlyOccursOncePerDay = logSilentTraceXOptions.IsOncePerDay || (logSilentTraceXOptions.IsDailyExternal && !InternalTraceWriter.IsInternalEnvironment());

			TraceSource.TraceData(
				TraceEventType.Warning,
				8,
				new TraceWarningDetail(
					error,
					callerStack,
					dataCode,
					traceXType,
					includeStackInErrorCodeHash,
					logSilentTraceXOptions.Error,
					errorCodePrefix,
					onlyOccursOncePerDay));

			if (TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				// Inherit indent
				Trace.IndentLevel = IndentLevel.Value;
				Trace.WriteLine("LogSilentTraceX: " + error, DiagnosticsTraceCategory);
			}

			// The alert is raised after the warning event, so listeners receive the detail before
			// the alert.
			TriggerAlert(notificationLevel);
		}

		/// <summary>
		/// Log an Experimental TraceX.
		/// </summary>
		/// <param name="error">
		/// The error message
		/// </param>
		/// <param name="includeStackInErrorCodeHash">
		/// If true, include the stack in the error code hash calculation.
		/// </param>
		/// <param name="dlgDocumentedIn">
		/// The dlgDocumentedIn field specifies the entry in either SET_DLGs or RND_DLGs where you can document the situation(s) where the warning will be logged.
		/// </param>
		public static void LogExperimentalTraceX(string error, bool includeStackInErrorCodeHash, string dlgDocumentedIn)
		{
			LogExperimentalTraceX(error, includeStackInErrorCodeHash, dlgDocumentedIn, null);
		}

		/// <summary>
		/// Log an Experimental TraceX.
		/// </summary>
		/// <param name="error">
		/// The error message
		/// </param>
		/// <param name="includeStackInErrorCodeHash">
		/// If true, include the stack in the error code hash calculation.
		/// </param>
		/// <param name="dlgDocumentedIn">
		/// The dlgDocumentedIn field specifies the entry in either SET_DLGs or RND_DLGs where you can document the situation(s) where the warning will be logged.
		/// </param>
		/// <param name="logSilentTraceXOptions">Logging options</param>
		public static void LogExperimentalTraceX(string error, bool includeStackInErrorCodeHash, string dlgDocumentedIn, LogSilentTraceXOptions? logSilentTraceXOptions)
		{
			// This prefix becomes part of the message and therefore part of the hash string,
			// unless a uniqueifier is supplied.
			error = $"This is an experimental TraceX, please do not spend time on it unless you have been asked to do so by the Hyperspace team. {error}";
			LogSilentTraceX(error, includeStackInErrorCodeHash, NotificationLevel.Experimental, dlgDocumentedIn, logSilentTraceXOptions);
		}

		/// <summary>
		/// Maps a notification level to an alert. Levels not listed here raise no alert.
		/// </summary>
		private static void TriggerAlert(NotificationLevel investigationLevel)
		{
			switch (investigationLevel)
			{
				case NotificationLevel.LoudInternalSilentExternal:
					if (InternalTraceWriter.IsInternalEnvironment())
					{
						TriggerAlert(AlertType.UnhandledException);
					}
					else
					{
						TriggerAlert(AlertType.Warning);
					}

					break;
				case NotificationLevel.SilentInternalSilentExternal:
					TriggerAlert(AlertType.Warning);
					break;
				// The Experimental level uses the internal-only overload, which throws if the web
				// tracing adapter was never set.
				case NotificationLevel.Experimental:
					TriggerAlert(AlertType.Warning, true);
					break;
			}
		}

		/// <summary>
		/// Ends a trace block.
		/// </summary>
		[DebuggerStepThrough]
		internal static void EndBlock()
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}

			TraceSource.TraceData(TraceEventType.Information, 6);

			if (TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				// The counter is decremented before Trace.IndentLevel is set, so "EndBlock" is
				// written at the same depth as its matching "StartBlock".
				Trace.IndentLevel = --IndentLevel.Value;
				Trace.WriteLine("EndBlock", DiagnosticsTraceCategory);
			}
		}

		/// <summary>
		/// Writes an error
		/// </summary>
		/// <param name="exception">Exception object</param>
		/// <param name="writeToDiagnostics">Whether to write to Diagnostics</param>
		/// <param name="oncePerDay">whether to only log the message once per day.</param>
		internal static void WriteErrorInternal(Exception exception, bool writeToDiagnostics, bool oncePerDay)
		{
			if (!TraceWriterConfiguration.Enabled)
			{
				return;
			}

			string message, stack;
			// A CustomTraceLoggingException returned by GetInnerException can switch on
			// once-per-day even when the caller passed false.
			var customEx = (CustomTraceLoggingException)exception.GetInnerException(typeof(CustomTraceLoggingException));
			oncePerDay = oncePerDay ||
				(customEx != null && customEx.OncePerDay);

			ParseException(exception, out message, out stack);
			// new StackTrace(true) asks for file and line information, so frames can show source
			// locations where symbols are available.
			var additionalStack =
				$"   --- Start of TraceWriter stack trace ---{Environment.NewLine}{new StackTrace(true)}   --- End of TraceWriter stack trace ---{Environment.NewLine}";
			// When the exception text yields no stack, the writer's own stack becomes the main
			// stack and no addendum is sent.
			if (string.IsNullOrWhiteSpace(stack))
			{
				stack = additionalStack;
				additionalStack = null;
			}

			TraceSource.TraceData(
				TraceEventType.Error,
				9,
				new TraceErrorDetail(exception, message, stack, additionalStack, oncePerDay));

			if (writeToDiagnostics && TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				Trace.IndentLevel = IndentLevel.Value;
				Trace.WriteLine("Error: " + exception, DiagnosticsTraceCategory);
			}
		}

		#region Error Handling

		/// <summary>
		/// Adds error information at the end of the exception.
		/// </summary>
		/// <param name="ex">The ex.</param>
		/// <param name="errorInfo">The error information to add to the existing exception.</param>
		public static void AddErrorInfo(Exception ex, string errorInfo)
		{
			AddErrorInfo(ex, errorInfo, false);
		}

		/// <summary>
		/// Adds the error information.
		/// </summary>
		/// <param name="ex">The ex.</param>
		/// <param name="errorInfo">The error information to add.</param>
		/// <param name="insertAtBeginning">If <c>true</c>, insert at the beginning of the existing exception. If <c>false</c>, add at the end.</param>
		public static void AddErrorInfo(Exception ex, string errorInfo, bool insertAtBeginning)
		{
			AddErrorInfo(ex, new List<string> { errorInfo }, insertAtBeginning);
		}

		/// <summary>
		/// Adds the error information at the end of the exception.
		/// </summary>
		/// <param name="ex">The exception.</param>
		/// <param name="errorInfo">List of strings to add to the existing exception.</param>
		public static void AddErrorInfo(Exception ex, List<string> errorInfo)
		{
			AddErrorInfo(ex, errorInfo, false);
		}

		/// <summary>
		/// Adds the error information and may insert it at the beginning of the exception.
		/// </summary>
		/// <param name="ex">The exception.</param>
		/// <param name="errorInfo">List of strings to add to the existing exception.</param>
		/// <param name="insertAtBeginning">If <c>true</c>, insert at the beginning of the existing exception. If <c>false</c>, add at the end.</param>
		public static void AddErrorInfo(Exception ex, List<string> errorInfo, bool insertAtBeginning)
		{
			// A null exception or a null list is ignored. Nothing is created on the exception in
			// that case.
			if (ex == null || errorInfo == null)
			{
				return;
			}

			// create is true, so a list always exists after this call and the new entries attach
			// to the exception.
			List<string> errorInfoList = GetErrorInfo(ex, true);
			if (insertAtBeginning)
			{
				errorInfoList.InsertRange(0, errorInfo);
			}
			else
			{
				errorInfoList.AddRange(errorInfo);
			}
		}

		/// <summary>
		/// Clears any error info associated with this exception.
		/// </summary>
		/// <param name="ex">The exception to clear.</param>
		public static void ClearErrorInfo(Exception ex)
		{
			if (ex == null)
			{
				return;
			}

			// create is false, so clearing an exception that has no info adds nothing to its Data.
			List<string> errorInfoList = GetErrorInfo(ex, false);
			errorInfoList?.Clear();
		}

		/// <summary>
		/// Gets the error information stored in the given exception. Optionally creates the error info list, empty, if it did not exist before.
		/// </summary>
		/// <param name="ex">The exception.</param>
		/// <param name="create">if set to <c>true</c>, then create an empty error info list if one didn't exist before.</param>
		/// <returns>List of strings containing any error info information, or null if none exists and none was created.</returns>
		private static List<string> GetErrorInfo(Exception ex, bool create)
		{
			// The info is stored on the innermost exception, so adding through any wrapper of the
			// same exception reaches the same list.
			Exception baseException = ex.GetBaseException();
			if (baseException.Data.Contains(TraceXExceptionInfo))
			{
				if (baseException.Data[TraceXExceptionInfo] is List<string> existingList)
				{
					return existingList;
				}

				// If the key holds something other than a List<string>, a new one-line list is
				// returned and the stored value is left in place.
				return new List<string> { "This exception contains an TraceXExceptionInfo in its Data dictionary, but it's not a List<string>" };
			}

			if (create)
			{
				baseException.Data[TraceXExceptionInfo] = new List<string>();
				// The list is read back from Data, so the caller holds the exact instance that is
				// stored.
				return (List<string>)baseException.Data[TraceXExceptionInfo];
			}

			return null;
		}

		/// <summary>
		/// Parses the exception, removing the stack trace, if any exists, and returning it as a separate
		/// string.
		/// </summary>
		/// <param name="exception">The exception to parse.</param>
		/// <param name="message">Parsed error message with no stack trace</param>
		/// <param name="stackTrace">The stack trace extracted from the exception message.</param>
		private static void ParseException(Exception exception, out string message, out string stackTrace)
		{
			message = null;
			stackTrace = null;
			if (exception == null)
			{
				return;
			}

			string error = exception.ToString();
			// The split uses the innermost stack. For an outer exception wrapping an inner one,
			// message is "Outer: m ---> Inner: m2" and stackTrace holds the inner frames through
			// the outer frames.
			string stack = exception.GetBaseException().StackTrace;
			if (!string.IsNullOrWhiteSpace(stack))
			{
				int stackStartIndex = error.IndexOf(stack, StringComparison.Ordinal);
				// If the stack text is not found inside ToString(), both message and stackTrace
				// stay null.
				if (stackStartIndex > -1)
				{
					message = error.Substring(0, stackStartIndex);
					stackTrace = error.Substring(stackStartIndex);
				}
			}
			else
			{
				message = error;
			}

			List<string> errorInfoList = GetErrorInfo(exception, false);
			if (errorInfoList != null)
			{
				// Added info is placed before the message, one entry per line.
				message = string.Join(Environment.NewLine, errorInfoList) + Environment.NewLine + message;

				// The info is removed once it has been folded into a message, so a second parse
				// does not prepend it again.
				exception.GetBaseException().Data.Remove(TraceXExceptionInfo);
			}
		}

		#endregion

		/// <summary>
		/// Matches are tried in the order Proactive, Warning, Experimental. For example, "ABC12P"
		/// gives Proactive, "12x" gives Experimental, and a null or empty code gives Default.
		/// </summary>
		public static TraceXType ParseTraceXTypeFromErrorCode(string errorCode)
		{
			if (string.IsNullOrEmpty(errorCode))
			{
				return TraceXType.Default;
			}

			if (ErrorCodeMatches(errorCode, "proactive", "p"))
			{
				return TraceXType.Proactive;
			}

			if (ErrorCodeMatches(errorCode, "warning", "w"))
			{
				return TraceXType.Warning;
			}

			if (ErrorCodeMatches(errorCode, "experimental", "x"))
			{
				return TraceXType.Experimental;
			}

			return TraceXType.Default;
		}

		private static bool ErrorCodeMatches(string errorCode, string name, string suffix)
		{
			// This comparison ignores case. A full-name match is needed because "warning" does not
			// end with "w".
			return errorCode.Equals(name, StringComparison.OrdinalIgnoreCase) || errorCode.EndsWith(suffix, StringComparison.OrdinalIgnoreCase);
		}
	}
}
