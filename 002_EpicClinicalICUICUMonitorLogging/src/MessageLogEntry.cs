using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
	/// <summary>
	/// Is used to encapsulate the data required to make a log record.  This data is serialized, 
    /// so please be judicious about adding extra properties e.g Exception.StackTrace will double the 
    /// size of your payload.
	/// </summary>
	public class MessageLogEntry
	{
		/// <summary>
		/// Timestamp of when event occured.
		/// </summary>
		public DateTime TimeStamp { get; set; }

		/// <summary>
		/// Severity of ths log entry, may be used to filter display or summarize exceptions.
		/// </summary>
		public TraceEventType Severity { get; set; }

		/// <summary>
		/// According to TraceSource docs: The specific type of the event. 
        /// When logging error event, the client can either specify this parameter or specify it in the data object, using this parameter will make the log more readable.
		/// </summary>
		public LogEntryType Type { get; set; }

        /// <summary>
        /// According to TraceSource spec: An identifier for each type of event. Usually unique within the source component, and hence used to identify unique events; 
            ///but can be used in other ways too, for example as a timer identifier.
        /// </summary>
        public string SubType { get; set; }

		/// <summary>
		/// Should be considered the same as the Exception.Message field, this is the basic identifying features of the log entry,
		/// such as the name of an exception.
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Default value should be Exception.StackTrace when there is an exception, otherwise any details about the log entry, such as
		/// the values of parameters used when calls relying on SelectRecs merge into a single call.
		/// </summary>
		public string Details { get; set; }


        /// <summary>
        /// Name of the thread that this call came from.  Expected to be set to null if there is no name, "Worker Thread" (for thread pool threads),
        /// or the ManagedThreadName property on whatever object makes the call.  This is a string here because it is expected to be serialized to 
        /// a service.
        /// </summary>
		public string ManagedThreadName { get; set; }


        /// <summary>
        /// When true, the log is flushed as soon as this entry is written.
        /// </summary>
        public bool LogImmediately { get; set; }



        /// <summary>
        /// Values for transport in the database.  This can be used to add 
        /// features without changing the service contract.
        /// </summary>
        public IDictionary<string, object> ExtendedProperties { get; set; }
        //!!!!!!!!!!!!!!!!!!!!!!!!
        //BEWARE OF CHANGES, THIS IS SERIALIZED TO A FILE OR TRANSMITTED OVER THE WEB
        //AVOID REMOVING PROPERTIES AND ALWAYS SET NEW ONES TO DEFAULT VALUES
        //!!!!!!!!!!!!!!!!!!!!!!!!
        #region Public Conveniences Methods
        /// <summary>
        /// Always use this to add properties, otherwise you'll risk null reference exceptions.
        /// </summary>
        public void AddProperty(string key, object value)
		{
			// Null keys are skipped because Dictionary.Add would throw on them.
			if (key == null) return;

			if(this.ExtendedProperties == null) this.ExtendedProperties = new Dictionary<string, object>();

			try
			{
				// Add throws on a duplicate key; the catch keeps the first value and discards the
				// new one.
				this.ExtendedProperties.Add(key, value);
			}
			catch { }
		}

        public override string ToString()
        {
            return ToString(0);
        }

        /// <summary>
        /// The detail is passed to specify how verbose this is.
        /// </summary>
        public string ToString(int detail)
        {
            StringBuilder log = new StringBuilder();

            if ((detail & (int)MessageLoggingDetail.Utc) > 0)
            {
                log.Append(this.TimeStamp.ToUniversalTime().Ticks);
            }
            else
            {
                if ((detail & (int)MessageLoggingDetail.Date) > 0)
                {
                    log.Append(this.TimeStamp.ToShortDateString());
                    log.Append(" ");
                }

                // 12-hour clock with AM/PM and milliseconds, e.g. "03:07:09.045 PM".
                log.Append(this.TimeStamp.ToString("hh:mm:ss.fff tt"));
            }

            log.Append('|');

            log.Append(this.Severity.ToString());
            log.Append('|');

            log.Append(this.Type.ToString());
            log.Append('|');

            if (this.SubType != null)
                log.Append(this.SubType.ToString());
            log.Append('|');

            // Newlines and '|' are replaced in free text so each entry stays on one line and '|'
            // stays a field separator.
            if (this.Message != null)
                log.Append(this.Message.Replace("\n", " ").Replace("|", "^"));


            if ((detail & (int)MessageLoggingDetail.Details) > 0)
            {
                log.Append('|');

                if (this.Details != null)
                {
                    log.Append(this.Details.Replace("\n", " ").Replace("|", "^"));
                }
            }
            if ((detail & (int)MessageLoggingDetail.Thread) > 0)
            {
                log.Append('|');
                if (this.ManagedThreadName != null)
                    log.Append(this.ManagedThreadName);
            }

            if ((detail & (int)MessageLoggingDetail.Workstation) > 0)
            {
                log.Append('|');
                if (System.Environment.MachineName != null)
                    log.Append(System.Environment.MachineName);
            }

            // Properties are written as key=value joined by '^', e.g. "a=1^b=" for a null b; keys
            // and values are not escaped.
            if ((detail & (int)MessageLoggingDetail.Properties) > 0)
            {
                log.Append('|');
                if (this.ExtendedProperties != null)
                {

                    foreach (KeyValuePair<string, object> kvp in ExtendedProperties)
                    {
                        log.Append(kvp.Key);
                        log.Append("=");
                        if (kvp.Value != null)
                            log.Append(kvp.Value.ToString());
                        log.Append('^');

                    }

                    if (ExtendedProperties.Count > 0)
                    {
                        // Removes the trailing '^' separator after the last pair.
                        log.Remove(log.Length - 1, 1);
                    }

                }
            }

            return log.ToString();
        }
        #endregion
    }
}
