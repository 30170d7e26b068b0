namespace DorroRio.Diagnostics.Internal
{
	using System;
	using System.Diagnostics;
	using System.Linq;

	/// <summary>
	/// The writes behind TraceWriter, and the hook the web tracing adapter sets to tell whether
	/// this is an internal environment.
	/// </summary>
	public static class InternalTraceWriter
	{
		private static Func<bool> s_isInternalEnvironment;

		/// <summary>
		/// Gets whether the web tracing adapter was set.
		/// </summary>
		public static bool IsHyperspaceWebTracingAdapterInitialized => s_isInternalEnvironment != null;

		/// <summary>
		/// Sets the hook that tells whether this is an internal environment.
		/// </summary>
		public static void SetHyperspaceWebTracingAdapter(Func<bool> isInternalEnvironment)
		{
			s_isInternalEnvironment = isInternalEnvironment;
		}

		/// <summary>
		/// Asks the hook whether this is an internal environment; false without a hook.
		/// </summary>
		public static bool IsInternalEnvironment()
		{
			var hook = s_isInternalEnvironment;
			return hook != null && hook();
		}

		/// <summary>
		/// Writes a message (event id 7).
		/// </summary>
		internal static void WriteInternal(string value, bool writeToDiagnostics)
		{
			TraceWriter.TraceSource.TraceData(TraceEventType.Information, 7, value);
			if (writeToDiagnostics && TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				Trace.IndentLevel = TraceWriter.IndentLevel.Value;
				Trace.WriteLine(value, TraceWriter.DiagnosticsTraceCategory);
			}
		}

		internal static void WriteErrorInternal(string value, bool writeToDiagnostics)
		{
			WriteErrorInternal(value, writeToDiagnostics, false);
		}

		/// <summary>
		/// Writes an error message with the writer's stack (event id 9, as exceptions).
		/// </summary>
		internal static void WriteErrorInternal(string value, bool writeToDiagnostics, bool oncePerDay)
		{
			TraceWriter.TraceSource.TraceData(TraceEventType.Error, 9, new TraceErrorDetail(value, new StackTrace(1, true).ToString(), oncePerDay));
			if (writeToDiagnostics && TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				Trace.IndentLevel = TraceWriter.IndentLevel.Value;
				Trace.WriteLine("Error: " + value, TraceWriter.DiagnosticsTraceCategory);
			}
		}

		internal static void WriteWarningInternal(string value, bool writeToDiagnostics)
		{
			WriteWarningInternal(string.Empty, value, writeToDiagnostics, true, false);
		}

		/// <summary>
		/// Writes a warning (event id 8, as silent TraceX).
		/// </summary>
		internal static void WriteWarningInternal(string errorCode, string value, bool writeToDiagnostics, bool includeStackTrace, bool oncePerDay)
		{
			var stack = includeStackTrace ? new StackTrace(1, true).ToString() : null;
			TraceWriter.TraceSource.TraceData(TraceEventType.Warning, 8, new TraceWarningDetail(value, stack, errorCode, oncePerDay));
			if (writeToDiagnostics && TraceWriterConfiguration.SyncWithSystemDiagnosticsTrace)
			{
				Trace.IndentLevel = TraceWriter.IndentLevel.Value;
				Trace.WriteLine("Warning: " + value, TraceWriter.DiagnosticsTraceCategory);
			}
		}

		/// <summary>
		/// Returns the stack of the code that called the TraceWriter method named.
		/// </summary>
		internal static string GetStackTraceForLogSilentTraceX(string methodName)
		{
			var frames = new StackTrace(1, true).GetFrames() ?? new StackFrame[0];
			var skip = 0;
			for (var i = 0; i < frames.Length; i++)
			{
				var method = frames[i].GetMethod();
				if (method != null && method.DeclaringType == typeof(TraceWriter) && (method.Name == methodName || method.Name == "LogExperimentalTraceX"))
				{
					skip = i + 1;
				}
			}

			return string.Concat(frames.Skip(skip).Select(f => new StackTrace(f).ToString()));
		}
	}
}
