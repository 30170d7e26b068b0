namespace DorroRio.Diagnostics.Internal
{
	using System;

	using DorroRio.Properties;

	public sealed class TraceErrorDetail : TraceDataDetailBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TraceErrorDetail" /> class.
		/// </summary>
		/// <param name="errorMessage">The error message.</param>
		/// <param name="stackTrace">The stack trace.</param>
		/// <param name="oncePerDay"></param>
		public TraceErrorDetail(string errorMessage, string? stackTrace, bool oncePerDay)
			: this(null, errorMessage, stackTrace, null, oncePerDay)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TraceErrorDetail" /> class.
		/// </summary>
		/// <param name="exception">The exception that caused this error.</param>
		/// <param name="errorMessage">The error message.</param>
		/// <param name="stackTrace">The stack trace of the exception, if any.</param>
		/// <param name="additionalStackTrace">Additional stack trace saved in TraceError (usually done if there is no exception)</param>
		/// <param name="oncePerDay"></param>
		public TraceErrorDetail(Exception? exception, string errorMessage, string? stackTrace, string? additionalStackTrace, bool oncePerDay)
			: base(errorMessage, stackTrace, oncePerDay)
		{
			// The notice is added to Message only. StackTrace and the exception are left
			// unchanged.
			if (oncePerDay)
			{
				// Append message to let the customers know that this message appears only once per day.
				Message = errorMessage + "\n" + Resources.OncePerDayTraceMessage;
			}

			this.Exception = exception;
			this.AdditionalStackTrace = additionalStackTrace;
		}

		/// <summary>
		/// Gets a C# exception that occurred.
		/// </summary>
		/// <value>The exception.</value>
		public Exception? Exception { get; private set; }

		/// <summary>
		/// Any additional stack trace information.
		/// </summary>
		/// <value>The stack trace addendum.</value>
		public string? AdditionalStackTrace { get; private set; }

		/// <summary>
		/// Overrides the normal ToString because trace call has no API to override the trace values, and thus we need to do something fancy.
		/// </summary>
		/// <returns></returns>
		public override string? ToEntryValue()
		{
			// Without an exception, Message is used as built, including any once-per-day notice.
			if (Exception is null)
			{
				return Message;
			}

			if (!string.IsNullOrWhiteSpace(StackTrace))
			{
				// The message is trimmed so the stack starts on its own line. For example,
				// "Err\r\n" followed by a stack gives "Err", a newline, then the stack.
				string entryValue = Message?.Trim() + Environment.NewLine + StackTrace;
				if (!string.IsNullOrWhiteSpace(AdditionalStackTrace))
				{
					entryValue += Environment.NewLine + AdditionalStackTrace;
				}

				return entryValue;
			}

			// This branch uses the exception text rather than Message, so the notice is added here
			// a second time.
			if (OncePerDay)
			{
				return string.Format("{0}\n{1}", Exception, Resources.OncePerDayTraceMessage);
			}

			return Exception.ToString();
		}
	}
}
