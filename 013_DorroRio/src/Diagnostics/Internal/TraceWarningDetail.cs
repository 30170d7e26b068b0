/*
 * Holds one trace warning entry on top of the shared base, which keeps the message, stack and
 * once-per-day flag. The two shorter constructors record a plain error code, while the longest one
 * records what a TraceX error code is built from (uniqueifier data, type, stack-hash flag,
 * exception, prefix) and leaves ErrorCode null.
 */
using System;

namespace DorroRio.Diagnostics.Internal
{
	public sealed class TraceWarningDetail : TraceDataDetailBase
	{
		/// <summary>
		/// Passes an empty error code, so ErrorCode is empty rather than null on this path.
		/// </summary>
		public TraceWarningDetail(string warningMessage, string? stackTrace, bool oncePerDay)
			: this(warningMessage, stackTrace, "", oncePerDay)
		{
		}

		public TraceWarningDetail(string warningMessage, string? stackTrace, string errorCode, bool oncePerDay)
			: base(warningMessage, stackTrace, oncePerDay)
		{
			// Reads the flag the base constructor just stored, then replaces the base's raw
			// message with the message plus the once-per-day notice.
			if (OncePerDay)
			{
				// Append message to let the customers know that this message appears only once per day.
				Message = warningMessage + "\n" + Properties.Resources.OncePerDayTraceMessage;
			}

			ErrorCode = errorCode;
		}

		public TraceWarningDetail(
			string warningMessage,
			string? stackTrace,
			string? errorCodeUniqueifierData,
			TraceXType traceXType,
			bool includeStackInErrorCodeHash,
			Exception? exception,
			string? errorCodePrefix,
			bool oncePerDay)
			: base(warningMessage, stackTrace, oncePerDay)
		{
			if (OncePerDay)
			{
				Message = warningMessage + "\n" + Properties.Resources.OncePerDayTraceMessage;
			}

			ErrorCodeUniqueifierData = errorCodeUniqueifierData;
			TraceXType = traceXType;
			IncludeStackInErrorCodeHash = includeStackInErrorCodeHash;
			Exception = exception;
			ErrorCodePrefix = errorCodePrefix;
		}

		/// <summary>
		/// Gets the error code.
		/// </summary>
		public string? ErrorCode { get; private set; }

		public string? ErrorCodeUniqueifierData { get; private set; }

		public TraceXType TraceXType { get; private set; }

		public bool IncludeStackInErrorCodeHash { get; private set; }

		public Exception? Exception { get; private set; }

		public string? ErrorCodePrefix { get; private set; }
	}
}
