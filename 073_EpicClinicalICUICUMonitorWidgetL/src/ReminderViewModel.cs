using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Collections.ObjectModel;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View model containing a single reminder.
    /// </summary>
    public class ReminderViewModel : ViewModelBase
    {
        private string _Key;
        /// <summary>
        /// The unique identifier for this reminder.
        /// </summary>
        public string Key
        {
            get { return _Key; }
            set
            {
                _Key = value;
                Notify("Key");
            }
        }

        private string _Name;
        /// <summary>
        /// The name of this reminder.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                Notify("Name");
            }
        }

        private int? _Status;
        /// <summary>
        /// The status of this reminder.
        /// </summary>
        public int? Status
        {
            get { return _Status; }
            set
            {
                _Status = value;
                Notify("Status");
            }
        }

        private System.DateTime? _NextDue;
        /// <summary>
        /// The due date of this reminder.
        /// </summary>
        public System.DateTime? NextDue
        {
            get { return _NextDue; }
            set
            {
                _NextDue = value;
                Notify("NextDue");
                // IsOverdue depends on NextDue, so its binding is refreshed too.
                Notify("IsOverdue");
            }
        }

        private ObservableCollection<int?> _ActionTypes;
        /// <summary>
        /// A collection of available action types for this reminder.
        /// </summary>
        public ObservableCollection<int?> ActionTypes
        {
            get { return _ActionTypes; }
            set
            {
                _ActionTypes = value;
                Notify("ActionTypes");
            }
        }

        /// <summary>
        /// Whether or not this reminder is overdue.
        /// </summary>
        public bool IsOverdue
        {
            // Compared with local DateTime.Now at read time; nothing re-notifies as time passes,
            // so the value only refreshes when NextDue is set.
            get
            {
                if (_NextDue != null)
                {
                    return _NextDue < System.DateTime.Now;
                }
                return false;
            }
        }

        private string _FormattedNextDue;
        /// <summary>
        /// The due date of this reminder, formatted for display.
        /// </summary>
        public string FormattedNextDue
        {
            get { return _FormattedNextDue; }
            set
            {
                _FormattedNextDue = value;
                Notify("FormattedNextDue");
            }
        }

        /// <summary>
        /// Creates a new instance of a reminder view model using a reminder object.
        /// </summary>
        public ReminderViewModel(ReminderObject reminder)
        {
            // FormattedNextDue is never set from the reminder object; it stays null until
            // assigned.
            Update(reminder);
        }

        /// <summary>
        /// Creates a new instance of a reminder view model using individual reminder properties.
        /// </summary>
        /// <param name="key">The unique identifier of this reminder.</param>
        /// <param name="name">The name of this reminder.</param>
        /// <param name="status">The status of this reminder.</param>
        /// <param name="nextDue">The due date of this reminder.</param>
        /// <param name="actionTypes">A collection of available action types for this reminder</param>
        public ReminderViewModel(string key, string name, int? status, System.DateTime? nextDue, ObservableCollection<int?> actionTypes)
        {
            Key = key;
            Name = name;
            Status = status;
            NextDue = nextDue;
            ActionTypes = actionTypes;
        }

        /// <summary>
        /// Update the view model properties from a reminder object.
        /// </summary>
        public void Update(ReminderObject reminder)
        {
            // A null reminder leaves every property unchanged.
            if (reminder == null) { return; }

            Key = reminder.Key;
            Name = reminder.Name;
            Status = reminder.Status;
            NextDue = reminder.NextDue;
            ActionTypes = reminder.ActionTypes;
        }

        /// <summary>
        /// Clean up any state associated with this view model.
        /// </summary>
        public override void CleanUp() { }
    }
}
