using System;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels.Properties;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View model for the properties of an event on the event log.
    /// </summary>
    public class EventProperty : ViewModelBase
    {
        #region Properties
        private string _key;
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; Notify("Key"); }
        }
        /// <summary>
        /// Gets the display name of the key.
        /// </summary>
        public string KeyDisplayName
        {
            get { return GetKeyDisplayName(); }
        }
        /// <summary>
        /// Helper method for deciding the display name of the key.
        /// The 'MedEventXXXs' should not be localized. These match 'NameOfMedAdminEvent' element names
        /// in the modus source file.
        /// </summary>
        /// <returns></returns>
        private string GetKeyDisplayName()
        {
            // Only medication keys are mapped to localized names; every other key is shown as-is.
            if (EventType == MonitorEventTypes.MedicationAdministration.ToString())
            {
                switch (Key)
                {
                    case "DoseKey":
                        return Resources.MedEventDose;
                    case "RateKey":
                        return Resources.MedEventRate;
                    case "RouteKey":
                        return Resources.MedEventRoute;
                }
            }
            return Key;
        }
        private string _value;
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; Notify("Value"); }
        }
        private DateTime _instant;
        /// <summary>
        /// Gets or sets the instant.
        /// </summary>
        public DateTime Instant
        {
            get { return _instant; }
            set { _instant = value; Notify("Instant"); }
        }
        private string _propertyID;
        /// <summary>
        /// Gets or sets the property ID.
        /// </summary>
        public string PropertyID
        {
            get { return _propertyID; }
            set { _propertyID = value; Notify("PropertyID"); }
        }
        private string _additionalInfo;
        /// <summary>
        /// Gets or sets the additional information.
        /// </summary>
        public string AdditionalInfo
        {
            get { return _additionalInfo; }
            set { _additionalInfo = value; Notify("AdditionalInfo"); }
        }
        private string _eventType;
        /// <summary>
        /// Gets or sets the type of the event.
        /// </summary>
        public string EventType
        {
            get { return _eventType; }
            set { _eventType = value; Notify("EventType"); }
        }
        private bool _isAbnormal;
        /// <summary>
        /// Gets or sets whether this event is abnormal.
        /// </summary>
        public bool IsAbnormal
        {
            get { return _isAbnormal; }
            set { _isAbnormal = value; Notify("IsAbnormal"); }
        }
        private bool _isCritical;
        /// <summary>
        /// Gets or sets whether this event is critical.
        /// </summary>
        public bool IsCritical
        {
            get { return _isCritical; }
            set { _isCritical = value; Notify("IsCritical"); }
        }
        private string _comment;
        /// <summary>
        /// Gets or sets the comment in case of lab orders.
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; Notify("Comment"); }
        }
        private bool _pended;
        /// <summary>
        /// Gets or sets the pended value in case of lab orders.
        /// </summary>
        public bool Pended
        {
            get { return _pended; }
            set { _pended = value; Notify("Pended"); }
        }

        private string _resultFlag;
        /// <summary>
        /// Gets or sets the lab order result flag
        /// </summary>
        public string ResultFlag
        {
            get { return _resultFlag; }
            set { _resultFlag = value; Notify("ResultFlag"); }
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="key">The key for this property.</param>
        /// <param name="value">The value for this property.</param>
        /// <param name="inst">The instant for this property.</param>
        /// <param name="propertyID">The id for this property.</param>
        /// <param name="additionalInfo">Additional information for this property.</param>
        /// <param name="eventType">The type of event.</param>
        public EventProperty(string key, string value, DateTime inst, string propertyID, string additionalInfo, string eventType)
        {
            Key = key;
            Value = value;
            Instant = inst;
            PropertyID = propertyID;
            AdditionalInfo = additionalInfo;
            EventType = eventType;
            // Comment defaults to empty so bindings never see null when no extra info is parsed.
            Comment = "";
            if (!string.IsNullOrWhiteSpace(additionalInfo))
            {
                if (MonitorEventTypes.VerifiedLabOrders.ToString() == eventType)
                {
                    // Verified lab info must have exactly four char 16 parts: abnormal marker,
                    // additional info, pended flag and comment. Any other count leaves the raw
                    // string in AdditionalInfo.
                    string[] commentInfo = additionalInfo.Split((char)16);
                    if (commentInfo.Length == 4)
                    {
                        IsAbnormal = (!string.IsNullOrWhiteSpace(commentInfo[0]));
                        // This overwrites the raw joined string assigned above.
                        AdditionalInfo = commentInfo[1];
                        Pended = (commentInfo[2] == "1");
                        Comment = commentInfo[3];
                    }
                }
                else if (MonitorEventTypes.LabOrder.ToString() == eventType)
                {
                    string[] commentInfo = additionalInfo.Split((char)16);
                    // Lab order info needs at least five parts; EventLogViewModel builds six, with
                    // the code date last.
                    if (commentInfo.Length >= 5)
                    {
                        ResultFlag = commentInfo[1];
                        IsCritical = CodeNarratorViewModel.GetCriticality(commentInfo);
                        // An empty result flag or "1" counts as normal; any other flag is
                        // abnormal.
                        IsAbnormal = !(commentInfo[1] == "" || commentInfo[1] == "1");
                        Comment = commentInfo[3];
                    }
                }
            }
        }

        /// <summary>
        /// Updates the event property
        /// </summary>
        /// <param name="ep">The EventProperty to update from</param>
        public void UpdateEventProperty(EventProperty ep)
        {
            // Key, PropertyID and EventType are kept, so only the data of the same property is
            // refreshed.
            Value = ep.Value;
            AdditionalInfo = ep.AdditionalInfo;
            IsAbnormal = ep.IsAbnormal;
            IsCritical = ep.IsCritical;
            ResultFlag = ep.ResultFlag;
            Comment = ep.Comment;
            Instant = ep.Instant;
            Pended = ep.Pended;
        }

        #region CleanUp
        /// <summary>
        /// Handles clean-up of event collections.
        /// </summary>
        public override void CleanUp()
        {

        }
        #endregion
    }
}
