/*
 * Holds the display state shared by every notification view model. The model constructor copies
 * the notification fields and takes color, icon and sort priority from a configuration map.
 * CompareTo defines a list order that subclasses extend with their own tie-breakers: SortPriority
 * ascending, then LocalInstant newest first, then patient ID.
 */
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    #region Public Classes
    public class BaseNotificationViewModel : ViewModelBase, IComparable
    {
        #region Public Fields

        #endregion

        #region Public Properties

        //Monitor Event Type
        public MonitorEventTypes MonitorEventType { get; set; }

        // BaseNotificationData Fields
        public PatientIdentification PatientID { get; set; }
        public string PatientDAT { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string Priority { get; set; }
        /// <summary>
        /// Initialized to empty so that an instance made by the parameterless constructor has a
        /// non-null value; the model constructor overwrites it with the model's value.
        /// </summary>
        public string OverrideSound { get; set; } = string.Empty;
        public DateTime LocalInstant { get; set; }
        #endregion

        #region Inherited From 
        #endregion

        #region Inherited From 
        #endregion

        #region Encapsulated Public Properties
        public string Color { get; set; }
        public string Icon { get; set; }
        public int SortPriority { get; set; }
        public bool IsNewNotification { get; set; }

        /// <summary>
        /// Color holds the numeric text of a NotificationColor value. When it matches Gray's value
        /// in "D" format, the cell gets no background color; otherwise Color is passed through
        /// unchanged.
        /// </summary>
        public string CellBackgroundColor 
        {
            get
            {
                if (Color == ((int)NotificationColor.Gray).ToString("D"))
                {
                    return "";
                }
                return Color;
            }            
        }

        /// <summary>
        /// True when the patient identifier contains non-whitespace text; it reads
        /// PatientID.PatientID, so PatientID must already be set.
        /// </summary>
        public bool HasAssociatedPatient
        {
            get { return !String.IsNullOrWhiteSpace(PatientID.PatientID); }
        }
        #endregion

        #region Constructors and Destructers

        public BaseNotificationViewModel() 
        {
        }

        public BaseNotificationViewModel(BaseNotificationModel model, NotificationConfigurationFactory.ConfigurationMap configurationMap)
        {
            this.MonitorEventType = model.MonitorEventType;
            this.PatientID = model.PatientID;
            this.PatientDAT = model.PatientDAT;
            this.Title = model.Title;
            this.Message = model.Message;
            this.Priority = model.Priority;
            this.LocalInstant = model.LocalInstant;
            this.Color = configurationMap.Color;
            this.Icon = configurationMap.Icon;
            this.SortPriority = configurationMap.SortPriority;
            // Every instance built from a model starts flagged as new.
            this.IsNewNotification = true;
            this.OverrideSound = model.OverrideSound;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Raises change notifications for Color and Icon so that bound views re-read them after a
        /// theme change, even though the values themselves are not changed here.
        /// </summary>
        public virtual void ThemeChanged()
        {
            Notify("Color");
            Notify("Icon");
        }

        #endregion  

        #region Private Methods

        #endregion

        public override void CleanUp()
        {
        }

        /// <summary>
        /// A null argument sorts after this instance, and a non-notification compares equal.
        /// Example: with equal SortPriority, an instance at 10:05 against one at 10:00 gets 1 from
        /// DateTime.CompareTo, negated to -1, so the newer one comes first.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return -1;
            }

            BaseNotificationViewModel notification = obj as BaseNotificationViewModel;
            if (notification == null)
            {
                return 0;
            }

            int sortPriorityResult = this.SortPriority.CompareTo(notification.SortPriority);
            if (sortPriorityResult != 0)
                return sortPriorityResult;

            int localInstantResult = -1 * this.LocalInstant.CompareTo(notification.LocalInstant);
            if (localInstantResult != 0)
                return localInstantResult;

            // Patient IDs are compared only when this instance has one; otherwise the tie stays at
            // 0 for subclasses to break.
            int patientIDResult = 0;

            if (!String.IsNullOrWhiteSpace(this.PatientID.PatientID))
                patientIDResult = this.PatientID.CompareTo(notification.PatientID);

            if (patientIDResult != 0)
                return patientIDResult;

            return 0;
        }
    }
    #endregion
}
