using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Services;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View Model backing the EventLog Widget class.
    /// </summary>
    public class EventLogViewModel : ViewModelBase
    {
        #region Properties
        private String _eventID;

        /// <summary>
        /// Gets or sets the EventID of this event.
        /// </summary>
        public String EventID
        {
            get { return _eventID; }
            set { _eventID = value; Notify("EventID"); }
        }
        private String _eventType;

        /// <summary>
        /// Gets or sets the type of this event.
        /// </summary>
        public String EventType
        {
            get { return _eventType; }
            set { _eventType = value; Notify("EventType"); }
        }
        private String _eventName;

        /// <summary>
        /// Gets or sets the name of this event.
        /// </summary>
        public String EventName
        {
            get { return _eventName; }
            set { _eventName = value; Notify("EventName"); }
        }
        private DateTime _eventTime;

        /// <summary>
        /// Gets or sets the time/instant of this event.
        /// </summary>
        public DateTime EventTime
        {
            get { return _eventTime; }
            set { _eventTime = value; Notify("EventTime"); }
        }
        private String _extraInfo;

        /// <summary>
        /// Gets or sets the extra info associated with this event.
        /// </summary>
        public String ExtraInfo
        {
            get { return _extraInfo; }
            set { _extraInfo = value; Notify("ExtraInfo"); }
        }

        private String _labOrderEventType;

        /// <summary>
        /// Gets or sets the lab order event type associated with this event.
        /// </summary>
        public String LabOrderEventType
        {
            get { return _labOrderEventType; }
            set { _labOrderEventType = value; Notify("LabOrderEventType"); }
        }

        private ObservableCollection<EventProperty> _eventProperties;

        /// <summary>
        /// Gets or sets the Properties of this event.
        /// </summary>
        public ObservableCollection<EventProperty> EventProperties
        {
            get { return _eventProperties; }
            set { _eventProperties = value; Notify("EventProperties"); }
        }

        public Dictionary<string, EventProperty> EventPropertiesIndex
        {
            get;
            set;
        }

        public int EventIndex
        {
            get;
            set;
        }
        private bool _isAbnormal;

        /// <summary>
        /// Gets or sets whether any of the event properties are abnormal.
        /// </summary>
        public bool IsAbnormal
        {
            get { return _isAbnormal; }
            set { _isAbnormal = value; Notify("IsAbnormal"); }
        }

        private bool _isCritical;

        /// <summary>
        /// Gets or sets whether any of the event properties are critical.
        /// </summary>
        public bool IsCritical
        {
            get { return _isCritical; }
            set { _isCritical = value; Notify("IsCritical"); }
        }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="nextEvent">The event from which to generate this view model.</param>
        public EventLogViewModel(string nextEvent)
        {
            // The record is split on the backspace control character into seven fields in a fixed
            // order: type, instant, ID, name, properties, code start/end, extra info. A record
            // with fewer than seven fields throws here and is marked with EventIndex -1 instead of
            // propagating.
            char splitChar = (char)8;
            string[] eventComponents = nextEvent.Split(splitChar);
            try
            {
                // Fields beyond the seventh are ignored.
                PopulateProperties(eventComponents[0], eventComponents[1], eventComponents[2], eventComponents[3], eventComponents[4], eventComponents[5], eventComponents[6]);
            }
            catch
            {
                EventIndex = -1;
            }
        }

        /// <summary>
        /// Constructor to support direct string usage.
        /// </summary>
        /// <param name="eventType">The type of the event.</param>
        /// <param name="instant">The instant of the event.</param>
        /// <param name="eventID">The ID of the event.</param>
        /// <param name="eventName">The name of the event.</param>
        /// <param name="eventProperties">The properties of the event concatenated by delimeters.</param>
        /// <param name="codeStEndInst">The start and end instants of the code event.</param>
        /// <param name="extraInfo">The extra information of the event.</param>
        public EventLogViewModel(string eventType, string instant, string eventID, string eventName, string eventProperties, string codeStEndInst, string extraInfo)
        {
            PopulateProperties(eventType, instant, eventID, eventName, eventProperties, codeStEndInst, extraInfo);
        }

        /// <summary>
        /// Helper function to populate the view model properties for the overloaded constructors.
        /// </summary>
        /// <param name="eventType">The type of the event.</param>
        /// <param name="instant">The instant of the event.</param>
        /// <param name="eventID">The ID of the event.</param>
        /// <param name="eventName">The name of the event.</param>
        /// <param name="eventProperties">The properties of the event concatenated by the inner delimeter.</param>
        /// <param name="codeStEndInst">The start and end instants of the code event.</param>
        private void PopulateProperties(string eventType, string instant, string eventID, string eventName, string eventProperties, string codeStEndInst, string extraInfo)
        {
            // fromCache chooses which half of a lab property's ID pair becomes the property ID; it
            // is set only from a three-part lab order extra info.
            bool fromCache = false;
            // Default of a bare comma, so the later split yields two empty parts and the code date
            // block is skipped when no code start/end is supplied.
            string dateTime = ",";
            // Counter for duplicate lab property IDs; it keeps rising across the whole event so
            // each renamed ID differs.
            int i = 0;
            try
            {
                char eventPropSplitChar = (char)7;

                EventType = eventType;
                // The instant is a numeric server time; a non-numeric value throws and the catch
                // below sets EventIndex to -1, leaving any fields already assigned in place.
                EventTime = TimeUtilities.ConvertServerTimeToClient(Double.Parse(instant));
                EventID = eventID;
                EventName = eventName;
                EventProperties = new ObservableCollection<EventProperty>();
                EventPropertiesIndex = new Dictionary<string, EventProperty>();
                ExtraInfo = extraInfo;
                // Lab order extra info carries three caret-separated parts: abnormal flag ("1"
                // means abnormal), code start/end text, and a from-cache boolean. Any other part
                // count leaves all three defaults.
                if (EventType == MonitorEventTypes.LabOrder.ToString())
                {
                    string[] codeStartEnd = extraInfo.Split(new char[] { '^' });
                    if (codeStartEnd.Length == 3)
                    {
                        IsAbnormal = (codeStartEnd[0] == "1");
                        if (!string.IsNullOrWhiteSpace(codeStartEnd[1]))
                        {
                            dateTime = codeStartEnd[1];
                        }
                        // Convert.ToBoolean accepts only "True"/"False" text (case-insensitive);
                        // anything else throws and ends parsing for this event.
                        fromCache = Convert.ToBoolean(codeStartEnd[2]);
                    }
                }
                else if (EventType == MonitorEventTypes.VerifiedLabOrders.ToString())
                {
                    char extraInfoSplitChar = (char)16;
                    // For verified labs the name field holds the name and the extra info joined by
                    // char 16; without that separator strings[1] throws.
                    string[] strings = eventName.Split(extraInfoSplitChar);
                    EventName = strings[0];
                    ExtraInfo = strings[1];
                }

                // Empty segments between property separators are dropped, so doubled separators
                // add no properties.
                string[] properties = eventProperties.Split(new char[] { eventPropSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var eventProperty in properties)
                {
                    var innerSplitChar = (char)16;
                    var props = eventProperty.Split(innerSplitChar);
                    string key = "";
                    string val = "";
                    string propId = "";
                    string info = "";

                    // The field count chosen for each event type must match the record layout; a
                    // property with any other count gets only the generic two-part handling or is
                    // skipped because its key stays empty.
                    if (EventType == MonitorEventTypes.MedicationAdministration.ToString() && props.Length == 2)
                    {
                        key = props[0];
                        val = props[1];
                        // Every medication property shares the part of the event ID before the
                        // first underscore, so these IDs collide and are indexed by type plus key
                        // below.
                        propId = EventID.Split('_')[0];
                        info = extraInfo;
                    }
                    else if (EventType == MonitorEventTypes.VerifiedLabOrders.ToString() && props.Length == 7)
                    {
                        key = props[1];
                        val = props[2];
                        propId = props[0];
                        // Info is rebuilt with char 16 separators so EventProperty can split it
                        // back into exactly four parts.
                        info = props[3] + innerSplitChar + props[4] + innerSplitChar + props[5] + innerSplitChar + props[6];
                    }
                    else if (EventType == MonitorEventTypes.LabOrder.ToString() && props.Length >= 9)
                    {
                        key = props[1];
                        val = props[2];
                        string[] phsstr = props[0].Split('\u0005'); //ASCII value for Shift Out
                        // The property ID field holds two IDs separated by char 5; cached records
                        // use the second. A field without that separator throws when fromCache is
                        // true.
                        propId = fromCache ? phsstr[1] : phsstr[0];
                        // Index 6 is skipped. The code date text is appended last, giving six
                        // parts; EventProperty needs at least five.
                        info = props[3] + innerSplitChar + props[4]
                                                         + innerSplitChar + props[5]
                                                         + innerSplitChar + props[7]
                                                         + innerSplitChar + props[8]
                                                         + innerSplitChar + dateTime;
                    }
                    else if (props.Length == 2)
                    {
                        key = props[0];
                        val = props[1];
                    }

                    if (!string.IsNullOrWhiteSpace(key))
                    {
                        // Lab properties are always kept, even with a repeated key; only the ID is
                        // made unique.
                        if (EventType == MonitorEventTypes.LabOrder.ToString())
                        {
                            // first ensure that propId is unique, it has problems when multiple results with the same ProcedureHistoryProcessID & ProcedureResultID 
                            foreach (EventProperty itemCurveStringId in EventProperties)
                            {
                                if (itemCurveStringId.PropertyID == propId)
                                {
                                    propId = propId + "\u0004" + "_" + (++i);
                                    break;
                                }
                            }
                            var newProp = new EventProperty(key, val, EventTime, propId, info, EventType);
                            EventProperties.Add(newProp);
                            EventPropertiesIndex[propId] = newProp;
                        }
                        else if (!string.IsNullOrWhiteSpace(key) && !EventPropertiesIndex.ContainsKey(key))
                        {
                            var evProp = new EventProperty(key, val, EventTime, propId, info, EventType);
                            EventProperties.Add(evProp);

                            // Properties with no ID, or medication properties whose shared ID is
                            // already taken, are indexed under event type plus key so they don't
                            // overwrite the first entry.
                            if (string.IsNullOrWhiteSpace(propId) || (EventPropertiesIndex.ContainsKey(propId) && EventType == MonitorEventTypes.MedicationAdministration.ToString()))
                            {
                                EventPropertiesIndex[EventType + key] = evProp;
                            }
                            else
                            {
                                EventPropertiesIndex[propId] = evProp;
                            }

                        }
                    }
                }

                if (EventType == MonitorEventTypes.LabOrder.ToString())
                {
                    // The code date text is expected as day,seconds-of-day,type. Without a third
                    // part, the lab order event type is left empty.
                    string[] codeStrings = dateTime.Split(',');
                    double codeStartDay;
                    string codeDateTime = "";
                    if (codeStrings.Length == 3 && !string.IsNullOrWhiteSpace(codeStrings[0])
                        && Double.TryParse(codeStrings[0], out codeStartDay))
                    {
                        double timeOfDay;
                        if (Double.TryParse(codeStrings[1], out timeOfDay))
                        {
                           // Server time in seconds is the day count times 86400 plus the time of
                           // day. For example, day 2 with 3600 seconds gives 176400.
                           codeDateTime = TimeUtilities.GetMonitorDate(TimeUtilities.ConvertServerTimeToClient((codeStartDay * 24 * 3600) + timeOfDay), false, false, TimeSpan.Zero, false, true, false);
                        }
                        else
                        {
                            // When no time of day parses, only the date is shown.
                            codeDateTime = TimeUtilities.GetDayMonthYearDateString(TimeUtilities.ConvertServerTimeToClient((codeStartDay * 24 * 3600)), false);
                        }
                    }

                    ExtraInfo = string.IsNullOrWhiteSpace(codeDateTime) ? "" : codeDateTime;
                    LabOrderEventType = codeStrings.Length > 2 ? codeStrings[2] : "";
                    // Set after every property has been built, so it reflects all of them.
                    IsCritical = EventProperties.Any(p => p.IsCritical);
                }
            }
            catch
            {
                EventIndex = -1;
            }
        }

        #region CleanUp
        /// <summary>
        /// Handles clean-up of event collections.
        /// </summary>
        public override void CleanUp()
        {
            // The same property objects appear in both collections, so CleanUp runs on each one
            // twice.
            if (EventProperties != null)
            {
                foreach (var eventProperty in EventProperties)
                {
                    eventProperty.CleanUp();
                }
                EventProperties.Clear();
            }
            if (EventPropertiesIndex != null)
            {
                foreach (var eventProperty in EventPropertiesIndex.Values)
                {
                    eventProperty.CleanUp();
                }
                EventPropertiesIndex.Clear();
            }
        }
        #endregion
    }
}
