using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// ViewModel supporting the Events Widget.
    /// </summary>
	public class EventsViewModel : ViewModelBase
	{
		#region Properties
		private ObservableCollection<EventObject> _events;
        /// <summary>
        /// Gets or sets the list of events.
        /// </summary>
        public ObservableCollection<EventObject> Events
        {
            get { return _events; }
            set { _events = value; Notify("Events"); }
        }

        private IEnumerable<string> _eventTemplates;
        /// <summary>
        /// Gets or sets the list of event templates.
        /// </summary>
        public IEnumerable<string> EventTemplates
        {
            get { return _eventTemplates; }
            set { _eventTemplates = value; Notify("EventTemplates"); }
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public EventsViewModel()
        {
            Events = new ObservableCollection<EventObject>();
        }

        /// <summary>
        /// Updates the view-model with the given response.
        /// </summary>
        /// <param name="response">The response.</param>
        public void UpdateViewModel(GetPatientEventsResponse response)
        {
            if (response == null)
            {
                return;
            }
            // Cleared before filtering, so a response with no matching templates empties the list.
            // A null response keeps the old list.
            Events.Clear();

            // secondary filtering required because data is returned from IC for IP too
            foreach (EventObject e in response.Events)
            {
                // EventTemplates must be set before the first non-null response, or Contains
                // throws on null.
                if (EventTemplates.Contains(e.LevID))
                {
                    Events.Add(e);
                }
            }
        }

        #region CleanUp
        /// <summary>
        /// Handles clean-up of event collections.
        /// </summary>
		public override void CleanUp()
		{
            Events.Clear();
		}
		#endregion
	}
}
