/*
 * Represents a patient list notification identified by an event. It can override priority and
 * title from a start/end map and keeps that map's list of end events. Its ordering extends the
 * base comparison with EventID, and UpdatePLN refreshes the time and message from a newer instance
 * of the same event.
 */
using System;
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
	#region Public Classes
	#endregion

    #region Public Classes
    public class PatientListNotificationViewModel : BaseNotificationViewModel
    {
        #region Private Fields
        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        public string StartEventID { get; set; }
        public string EventID { get; set; }

        public List<string> EndEvents { get; set; }
        #endregion

        #region Inherited From
        #endregion

        #region Inherited From
        #endregion

        #region Encapsulated Public Properties
        #endregion

        #region Constructors and Destructers
        public PatientListNotificationViewModel() 
        {
        }
        public PatientListNotificationViewModel(PatientListNotificationModel model, NotificationConfigurationFactory.StartEndMap startEndMap, NotificationConfigurationFactory.ConfigurationMap configurationMap)
            : base(model, configurationMap)
        {
            this.StartEventID = model.StartEventID;
            this.EventID = model.EventID;

            // Without a map, the Priority and Title copied from the model by the base constructor
            // are kept, and EndEvents stays null.
            if (startEndMap != null)
            {
                this.Priority = startEndMap.Severity;
                this.Title = startEndMap.Type;

                if (startEndMap.EndEvents != null)
                {
                    // A new list is filled rather than the map's list being stored, so adding or
                    // removing entries here does not change the map.
                    this.EndEvents = new List<string>();

                    foreach (string end in startEndMap.EndEvents)
                    {
                        this.EndEvents.Add(end);
                    }
                }
            }
        }
        #endregion

        #region Public Methods
        #endregion

        #region Private Methods
        #endregion

        public override int CompareTo(object obj)
        {
            int result = base.CompareTo(obj);

            if (result != 0)
                return result;

            PatientListNotificationViewModel notification = obj as PatientListNotificationViewModel;
            // Reached only on a base tie; EventID is compared with the culture-sensitive
            // comparison of string.CompareTo.
            return this.EventID.CompareTo(notification.EventID);
        }


        #region Update by EventID
        /// <summary>
        /// Copies only LocalInstant and Message; priority, title, colors and EndEvents keep their
        /// current values. The new LocalInstant can change this item's position in the sort order.
        /// </summary>
        public void UpdatePLN(PatientListNotificationViewModel newpln)
        {
            this.LocalInstant = newpln.LocalInstant;
            this.Message = newpln.Message;
        }
        #endregion
    }
    #endregion
}
