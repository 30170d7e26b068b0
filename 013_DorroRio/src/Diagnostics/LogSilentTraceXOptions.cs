namespace DorroRio.Diagnostics
{
	using System;

	public class LogSilentTraceXOptions
	{
		public LogSilentTraceXOptions()
		{
			// Every options object starts as once-per-day, including one built with a uniqueifier
			// string.
			IsOncePerDay = true;
		}

		public LogSilentTraceXOptions(string? errorCodeUniqueifierData) : this()
		{
			ErrorCodeUniqueifierData = errorCodeUniqueifierData;
		}

		/// <summary>
		/// Specifies whether the message is to happen once per day
		/// </summary>
		public bool IsOncePerDay { get; set; }

		/// <summary>
		/// Specifies whether the log is done daily in external environments
		/// </summary>
		public bool IsDailyExternal { get; set; }

		/// <summary>
		/// Optionally, the use can specify a string  that is appended to the error prior to
		/// hashing in order to better control error code hashing.
		/// </summary>
		public string? ErrorCodeUniqueifierData { get; set; }
		/// <summary>
		/// Error is set only by the LogSilentTraceX overload that takes an exception, and it is
		/// read there to build the message.
		/// </summary>
		internal Exception? Error { get; set; }
	}
}
