using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;


namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Class to hold info for ICUMonitor events raised from "backstage communications".
    /// </summary>
    public class MonitorEvent : EventArgs
    {
        /// <summary>
        /// Event type values at or above this offset skip duplicate filtering unless they are
        /// listed in FORCE_DUPLICATE_CHECK_EVENT_TYPES. Values below it are always filtered, except
        /// for the two user-notification types.
        /// </summary>
        public const int ENUM_VALUE_OFFSET = 1000000;

        /// <summary>
        /// This lists types at or above ENUM_VALUE_OFFSET that must still be filtered. For types
        /// below the offset, membership makes no difference.
        /// </summary>
        private static readonly List<MonitorEventTypes> FORCE_DUPLICATE_CHECK_EVENT_TYPES =
            new List<MonitorEventTypes>();

        #region Accessors
        /// <summary>
        /// True if this event needs to go through server-side duplicate messaging filtering.
        /// </summary>
        public bool RequiresDuplicateFiltering
        {
            get
            {
                // For example, a type valued 5 returns true and UserNotification returns false. A
                // type valued 1000003 returns false unless it is in the list.
                if ((int)EventType < ENUM_VALUE_OFFSET)
                {
                    if (EventType != MonitorEventTypes.UserNotification &&
                        EventType != MonitorEventTypes.UserNotificationUpdate)
                        return true;
                }

                if (FORCE_DUPLICATE_CHECK_EVENT_TYPES.Contains(EventType))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// The type of the message.
        /// </summary>
        public MonitorEventTypes EventType { get; protected set; }

        /// <summary>
        /// (optional) The patient identifying the message. May be null.
        /// </summary>
        public PatientIdentification PatientIdentifier { get; protected set; }
		
        /// <summary>
        /// Only the six-argument constructor takes this value, and the five-argument overload
        /// passes string.Empty. The XML and IAppEvent constructors leave it null.
        /// </summary>
        public string InternalPatientID { get; protected set; }

        /// <summary>
        /// (optional) The message content. Meaning is dependent upon message type.
        /// </summary>
        public string Message { get; protected set; }

        /// <summary>
        /// An additional data representation of the message sent from server. This allows us to store additional information (such as additional patient identifiers) and is designed
        /// to allow the ability to send data objects along with the events
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// An additional data representation of the message sent from server. This allows us to store additional information (such as additional patient identifiers)
        /// Matches the AppEventStore data dictionary from DorroRio.Services.SignalR. Use of either this or the 'Data' property depends on the event type.
        /// </summary>
        public Dictionary<string, string> EventData { get; set; }

        /// <summary>
        /// The server-time when the message was initiated.  This is in client local time.
        /// </summary>
        public DateTime Instant { get; protected set; }

        /// <summary>
        /// The server time zone when the message was initiated.
        /// </summary>
        public DorroRio.TimeZone.ITimeConverter InstantTimeZone { get; protected set; }

        /// <summary>
        /// The patient context of the message. (optional)
        /// </summary>
        public PatientContextEnum Context { get; protected set; }

        /// <summary>
        /// Indicates if this message has been pulled out. This is the client's responsibility. 
        /// Currently being stored only in memory on the client. 
        /// if the app is closed in the meantime, new copies of the notification will show up.
        /// </summary>
        public bool Captured { get; set; }
        #endregion Accessors

        #region Constructors
        /// <summary>
        /// Create from message type, patient ID, message text, instant and patient context.
        /// </summary>
        /// <param name="type">Type of the message.</param>
        /// <param name="patient">Patient identifying the message. May be null.</param>
        /// <param name="message">The message. Meaning is dependent upon message type.</param>
        public MonitorEvent(MonitorEventTypes type, PatientIdentification patient, string message, DateTime instant, PatientContextEnum context)
            : this( type, patient, message, instant, context, string.Empty )
        {
        }

        /// <summary>
        /// Create from message type, patient ID, message text, instant and patient context.
        /// </summary>
        /// <param name="type">Type of the message.</param>
        /// <param name="patient">Patient identifying the message. May be null.</param>
        /// <param name="message">The message. Meaning is dependent upon message type.</param>
        public MonitorEvent(MonitorEventTypes type, PatientIdentification patient, string message, DateTime instant, PatientContextEnum context, string internalPatientID)
        {
            this.EventType = type;
            this.PatientIdentifier = patient;
            this.Message = message;
            this.Instant = instant;
            this.Context = context;
			this.InternalPatientID = internalPatientID;
        }

        /// <summary>
        /// Create from message type, patient ID, and message text
        /// </summary>
        /// <param name="type">Type of the message.</param>
        /// <param name="patient">Patient identifying the message. May be null.</param>
        /// <param name="message">The message. Meaning is dependent upon message type.</param>
        public MonitorEvent(MonitorEventTypes type, PatientIdentification patient, string message)
            : this(type, patient, message, TimeUtilities.Now, PatientContextEnum.Null)
        {
        }

        /// <summary>
        /// Create from message type, patient ID, message text, and a data object. The data object allows sending additional data with the message.
        /// </summary>
        /// <param name="type">Type of the message.</param>
        /// <param name="patient">Patient identifying the message. May be null.</param>
        /// <param name="message">The message. Meaning is dependent upon message type.</param>
        /// <param name="data">An object containing data to send with the message.</param>
        public MonitorEvent(MonitorEventTypes type, PatientIdentification patient, string message, object data)
            : this(type, patient, message, TimeUtilities.Now, PatientContextEnum.Null)
        {
            this.Data = data;
        }

        /// <summary>
        /// Creates from several data points.
        /// Meant to support data parsed from a DataTable (ODBC connection) result.
        /// </summary>
        /// <param name="type">Message type as a string</param>
        /// <param name="patient">Patient identifying the message. May be null.</param>
        /// <param name="message">The message. Meaning is dependent upon message type.</param>
        /// <param name="instant"></param>
        /// <param name="context"></param>
        public MonitorEvent(string type, PatientIdentification patient, string message, DateTime instant, int context)
            : this(MonitorEventTypes.Null, patient, message, instant, PatientContextEnum.Null)
        {
            // If the text does not parse, EventType stays Null from the chained constructor.
            MonitorEventTypes eventType;
            if (MonitorUtilities.TryParseEnum(type, out eventType))
                this.EventType = eventType;

            try
            {
                Context = (PatientContextEnum)context;
            }
            catch (Exception)
            {
                Context = PatientContextEnum.Null;
            }
        }

        /// <summary>
        /// This constructor is kept around in the event SignalR is not used (switched back to HNS Web Connection or custom. Thus, it is kept around as the constructor that takes just an IAppEvent contains no information about
        /// the message).
        /// </summary>
        /// <param name="xmlMessage"></param>
        public MonitorEvent(string xmlMessage)
        {
            #region read xml message from background system.

            // For null or empty input, every property keeps its default and nothing is logged.
            if (string.IsNullOrEmpty(xmlMessage))
                return;

            // Any failure is logged and swallowed. Elements read before the failing one keep their
            // values, so a partly filled event can come back.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlMessage);

                // GetElementsByTagName searches the whole document, and only the first match for
                // each tag is used.
                XmlNodeList nodes = doc.GetElementsByTagName("type");
                if (nodes != null && nodes.Count > 0)
                {
                    int eventType;
                    // Numeric text is cast without checking, so "1000005" gives
                    // (MonitorEventTypes)1000005. That value then falls under the offset rule in
                    // RequiresDuplicateFiltering.
                    if (int.TryParse(nodes.Item(0).InnerText, out eventType))
                    {
                        this.EventType = (MonitorEventTypes)eventType;
                    }
                    else if (nodes.Item(0).InnerText == "Device")
                    {
                        // The exact text "Device" is checked before the general name parse.
                        this.EventType = MonitorEventTypes.Device;
                    }
                    else
                    {
                        MonitorEventTypes eventTypeEnum = MonitorEventTypes.Null;
                        if (MonitorUtilities.TryParseEnum<MonitorEventTypes>(nodes.Item(0).InnerText, out eventTypeEnum))
                        {
                            this.EventType = eventTypeEnum;
                        }
                        else
                            this.EventType = MonitorEventTypes.Null;
                    }
                }

                nodes = doc.GetElementsByTagName("patient");
                if (nodes != null && nodes.Count > 0)
                {
                    this.PatientIdentifier = new PatientIdentification(nodes.Item(0).InnerText, "", "");
                }

                nodes = doc.GetElementsByTagName("message");
                if (nodes != null && nodes.Count > 0)
                {
                    XmlNode node = nodes.Item(0);
                    XmlAttribute attr = node.Attributes["format"];
                    if (attr != null && attr.Value == "base64")
                    {
                        // Bad base64 throws FormatException, which the catch below logs. The bytes
                        // are treated as the system default code page and re-encoded to
                        // windows-1252 before decoding.
                        byte[] bytes = Convert.FromBase64String(node.InnerText);
                        Encoding destEncoding = Encoding.GetEncoding("windows-1252");
                        bytes = Encoding.Convert(Encoding.Default, destEncoding, bytes);
                        this.Message = destEncoding.GetString(bytes);
                    }
                    else
                    {
                        this.Message = node.InnerText;
                    }
                }

                nodes = doc.GetElementsByTagName("instant");
                if (nodes != null && nodes.Count > 0)
                {
                    // The text is parsed with the current culture. A value without an offset is
                    // read as local time, then converted to UTC and into the client time zone.
                    Instant = TimeUtilities.CurrentTimeZone.UtcToLocal(DateTime.Parse(nodes.Item(0).InnerText).ToUniversalTime());
                }

                nodes = doc.GetElementsByTagName("context");
                if (nodes != null && nodes.Count > 0)
                {
                    int context;
                    // Non-numeric text gives Null. Numeric text is cast even if no member has that
                    // value.
                    if (int.TryParse(nodes.Item(0).InnerText, out context))
                    {
                        this.Context = (PatientContextEnum)context;
                    }
                    else
                    {
                        this.Context = PatientContextEnum.Null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error reading notification message.", ex.ToString(), System.Diagnostics.TraceEventType.Warning);
                // Returning here skips the "new notification" log, but the caller still receives
                // the partly filled event.
                return;
            }

            MessageLogging.Log("New notification received: " + Message, System.Diagnostics.TraceEventType.Verbose, LogEntryType.Notification, false);
            #endregion

        }

        /// <summary>
        /// This constructor is used when updating MonitorEvent to handle more generic events. Existing code still uses the one above.
        /// Constructor used when SignalR is used for events. This will be the main commonly used constructor going forwards with any
        /// changes to events in the event system being made here instead of anywhere else.
        /// </summary>
        /// <param name="eventData"></param>
        public MonitorEvent(DorroRio.Services.SignalR.IAppEvent eventData)
        {
            // With no event or no AppData, EventData stays null as well as every other property.
            // This is the only case where this constructor leaves EventData null.
            if (eventData == null || eventData.AppData == null)
                return;

            // Look for the event type and set it.
            MonitorEventTypes type = MonitorEventTypes.Null;
            if (!string.IsNullOrWhiteSpace(eventData.Type))
                MonitorUtilities.TryParseEnum(eventData.Type, out type);
            this.EventType = type;

            // Get the patient if it's there.
            if (eventData.Key == "EPICMONITOR;PATIENT")
            {
                // Subkey is read as "patient;context", for example "123;2". Any other number of
                // parts leaves the patient unset.
                string[] patientParse = eventData.Subkey.Split(';');
                if (patientParse.Length == 2 && !string.IsNullOrWhiteSpace(patientParse[0]))
                    this.PatientIdentifier = new PatientIdentification(patientParse[0], string.Empty, string.Empty);
            }
            else if (eventData.AppData.ContainsKey("patient") && !string.IsNullOrWhiteSpace(eventData.AppData["patient"]))
            {
                this.PatientIdentifier = new PatientIdentification(eventData.AppData["patient"], string.Empty, string.Empty);
            }

            // set event data
            this.EventData = new Dictionary<string, string>();
            if (eventData.AppData != null)
            {
                foreach (var key in eventData.AppData.Keys)
                {
                    // The entries go into a new dictionary, so later changes to EventData do not
                    // touch eventData.AppData.
                    this.EventData[key] = eventData.AppData[key];
                }
            }

            // set the message
            if (EventData.ContainsKey("message") && !string.IsNullOrWhiteSpace(EventData["message"]))
            {
                // if there's only 1 message tag, use that.
                this.Message = EventData["message"];
            }
            else
            {
                // otherwise, we have multiple messages.
                System.Text.StringBuilder message = new System.Text.StringBuilder();

                // it doesn't really matter what we do with the key because this loop is really just appending all the message fields together.
                for (int i = 0; EventData.ContainsKey($"message;{i}"); i++)
                {
                    // Parts are read from message;0 upward and reading stops at the first missing
                    // index. Blank parts are dropped, and nothing is inserted between parts. For
                    // example, "ab", " ", "cd" at indexes 0–2 give "abcd". If index 1 is absent,
                    // the result is just "ab".
                    string additional = EventData[$"message;{i}"];

                    if (!string.IsNullOrWhiteSpace(additional))
                    {
                        message.Append(additional);
                    }
                }
                // With no message keys at all, this is an empty string, not null.
                this.Message = message.ToString();
            }

            // set the timestamp for the event
            if (EventData.ContainsKey("instant") && !string.IsNullOrWhiteSpace(eventData.AppData["instant"]))
            {
                // The value is parsed with the current culture and treated as UTC. Malformed text
                // throws out of the constructor, since nothing here catches it.
                Instant = TimeUtilities.ConvertUTCToClient(DateTime.Parse(EventData["instant"]));
            }
            else
            {
                // Without an "instant" entry, the transport's own UTC timestamp is used.
                Instant = TimeUtilities.ConvertUTCToClient(eventData.TimestampInUtc);
            }

            // Get the context if it's there.
            PatientContextEnum cont = PatientContextEnum.Null;
            if (eventData.Key == "EPICMONITOR;PATIENT")
            {
                string[] contextParse = eventData.Subkey.Split(';');
                // The context is the second part of Subkey. If it does not parse, Context stays
                // Null.
                if (contextParse.Length == 2 && !string.IsNullOrWhiteSpace(contextParse[1]))
                    MonitorUtilities.TryParseEnum<PatientContextEnum>(contextParse[1], out cont);
            }
            this.Context = cont;
        }

        #endregion Constructors

        #region IComparable Members
        public override bool Equals(object obj)
        {
            // Equality looks only at EventType, Instant, PatientIdentifier and Message. Data,
            // EventData, Context, InternalPatientID and Captured are ignored.
            return (this == obj as MonitorEvent);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (EventType.GetHashCode() * 31 + Instant.GetHashCode()) * 31 + (Message == null ? 0 : Message.GetHashCode());
            }
        }

        public static bool operator == (MonitorEvent lhs, MonitorEvent rhs)
        {
            // The casts to object make these null tests use reference comparison instead of
            // calling this operator again.
            if (null == (object)lhs && null == (object)rhs)
                return true;

            if (null == (object)lhs || null == (object)rhs)
                return false;

            if (lhs.EventType == rhs.EventType &&
                lhs.Instant == rhs.Instant &&
                lhs.PatientIdentifier == rhs.PatientIdentifier &&
                lhs.Message == rhs.Message)
                return true;

            return false;
        }

        public static bool operator != (MonitorEvent lhs, MonitorEvent rhs)
        {
            return !(lhs == rhs);
        }
        #endregion IComparable Members

        /// <summary>
        /// Deserializes an encoded XML string into an object
        /// </summary>
        /// <param name="xmlMessage">the encoded xml string to deserialize</param>
        /// <returns>a new MonitorEvent based on the decoded string</returns>
        public static MonitorEvent DeserializeString(string xmlMessage)
        {
            // return empty event if we didn't get anything
            if (string.IsNullOrEmpty(xmlMessage))
                return new MonitorEvent(xmlMessage);

            // Every path returns new MonitorEvent(xmlMessage), so the result matches calling that
            // constructor directly. This pre-parse only adds its own log entry when the XML is
            // malformed.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.LoadXml(xmlMessage);

                MonitorEventTypes eventType;
                XmlNodeList nodes = doc.GetElementsByTagName("type");
                if (nodes != null && nodes.Count > 0)
                {
                    if (!MonitorUtilities.TryParseEnum(
                        nodes.Item(0).InnerText,
                        out eventType))
                    {
                        eventType = MonitorEventTypes.Null;
                    }
                }
                else
                    return new MonitorEvent(xmlMessage);

                return new MonitorEvent(xmlMessage);
            }
            catch (Exception ex)
            {
                Logging.MessageLogging.Log("Error reading notification message.", ex.ToString(), System.Diagnostics.TraceEventType.Warning);
                return new MonitorEvent(xmlMessage);
            }


        }

        /// <summary>
        /// Deserializes a Code Status Change MonitorEvent into a CodeStatusChangeEvent.
        /// </summary>
        /// <param name="ev">MonitorEvent to convert</param>
        /// <returns>resulting CodeStatusChangeEvent.  If there was a problem converting the message, ErrorProcessingMessage will be populated.</returns>
        public static CodeStatusChangeEventData ParseCodeStatusChangeMessage(MonitorEvent ev)
        {
            // Validation problems go into ErrorsProcessingMessage rather than being thrown. A null
            // ev still throws, and so does non-numeric text in the time fields.
            CodeStatusChangeEventData data = new CodeStatusChangeEventData();
            // These control characters split the payload: \x06 between fields and context, \x08
            // between fields.
            const char trackerColumnSeperator = '\x0008';
            const char eventTemplateSeperator = '\x0006';

            // return an empty event if this is not populated.
            if (ev.EventType != MonitorEventTypes.CodeStatusChange)
            {
                data.ErrorsProcessingMessage = "ParseCodeStatusChangeMessage can only accept a MonitorEvent of EventType CodeStatusChange";
                return data;
            }

            // make sure that the message payload has something
            if (string.IsNullOrEmpty(ev.Message))
            {
                data.ErrorsProcessingMessage = "Invalid message for a CodeStatusChange event";
                return data;
            }
            
            // this separator separates the event message from the event context
            string[] MessageParts = ev.Message.Split(eventTemplateSeperator);
            // The payload must be exactly two parts, for example "f0\bf1\b…\x06context". Any other
            // count is rejected.
            if (MessageParts.Length != 2)
            {
                data.ErrorsProcessingMessage = "Invalid message for a CodeStatusChange event";
                return data;
            }
            data.EventDocumentationContext = MessageParts[1];


            // for this event, the message is seperated by a special character to send multiple data points

            string[] messageComponents = MessageParts[0].Split(trackerColumnSeperator);
            // Ten fields are required. The indexes used are 0 (event time), 4 (start^end), 6
            // (template type), 7 (retrospective flag) and 8 (DST flag).
            if (messageComponents.Length < 10)
            {
                data.ErrorsProcessingMessage = "Invalid message for a CodeStatusChange event";
                return data;
            }

            if (messageComponents[7] == "1")
            {
                // Retrospective loads return early with only RetrospectiveLoad and
                // EventDocumentationContext set. All instants stay at their defaults.
                data.RetrospectiveLoad = true;
                return data;
            }
            // Field 0 is a numeric server time. double.Parse uses the current culture and throws
            // on text that is not a number.
            data.EventInstant = TimeUtilities.ConvertServerTimeToClient(double.Parse(messageComponents[0]));

            // Start and End Times
            // the override exists so that we will not display the code status change when it starts exactly at the same
            // time as it was first recorded or when the server tells us if it is the first change in DST. Since
            // the server handles persisting overrides, this is a clean fix to the problem of duplicate full screen
            // code status toasts' appearing when a code status change is entered.
            string[] timeParts = messageComponents[4].Split('^');
            // Field 4 must hold at least "start^end". Any parts after the second are ignored.
            if (timeParts.Length < 2)
            {
                data.ErrorsProcessingMessage = "Invalid message for a CodeStatusChange event";
                return data;
            }
            data.StartInstant = TimeUtilities.ConvertServerTimeToClient(double.Parse(timeParts[0]));
            data.EndInstant = TimeUtilities.ConvertServerTimeToClient(double.Parse(timeParts[1]));
            data.InDST = messageComponents[8] == "1";
            // If the event time equals the start exactly, or InDST is set, and the end is still in
            // the future, this is true. Once the end has passed it is false, whatever the other
            // flags say.
            data.FirstEvent = (data.EventInstant == data.StartInstant || data.InDST) && ((data.EndInstant) > TimeUtilities.Now);

            // set the event type
            data.EventTemplateType = messageComponents[6];

            return data;
        }
    }
}
