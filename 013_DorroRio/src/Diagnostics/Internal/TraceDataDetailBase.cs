namespace DorroRio.Diagnostics.Internal
{
	using DorroRio.Properties;

	/// <summary>
	/// Base for the payloads passed to TraceSource.TraceData. ToEntryValue gives the text for an
	/// entry, which is the Message unless a subclass overrides it.
	/// </summary>
	public abstract class TraceDataDetailBase
	{
		public TraceDataDetailBase(string message, string? stackTrace, bool oncePerDay)
		{
			Message = message;
			StackTrace = stackTrace;
			OncePerDay = oncePerDay;
		}

		public virtual string? ToEntryValue()
		{
			return Message;
		}

		/// <summary>
		/// Gets the message that is displayed to the customer.
		/// </summary>
		public string Message { get; protected set; }

		/// <summary>
		/// Stack trace for errors thrown via WriteError.
		/// </summary>
		public string? StackTrace { get; private set; }

		/// <summary>
		/// Get whether to log this error only once per day
		/// </summary>
		public bool OncePerDay { get; private set; }
	}
}
