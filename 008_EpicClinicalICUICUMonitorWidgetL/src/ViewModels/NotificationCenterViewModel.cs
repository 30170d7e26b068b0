using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    /// <summary>
    /// View model for the notification center.  Holds a collection of BaseNotificationViewModel view models.
    /// </summary>
    public class NotificationCenterViewModel : ViewModelBase
    {
        #region NotificationGroup

        /// <summary>
        /// Entity that holds a sorted list of notifications, split into one subgroup per patient.
        /// </summary>
        public class NotificationGroup
        {
            #region Private Members

            private List<BaseNotificationViewModel> _notifications;

            #endregion

            #region Public Members

            /// <summary> List of notification entities </summary>
            public List<NotificationSubGroup> NotificationSubGroups { get; private set; }

            #endregion

            #region Constructors

            public NotificationGroup()
            {
                _notifications = new List<BaseNotificationViewModel>();
                NotificationSubGroups = new List<NotificationSubGroup>();
            }
            #endregion

            #region Properties

            /// <summary>
            /// Used to set the Notifications member variable.  It sorts the list and splits it into subgroups.
            /// </summary>
            public List<BaseNotificationViewModel> Notifications
            {
                get { return _notifications; }
                set
                {
                    _notifications = value;
                    // Assigning the list is the only thing that rebuilds the subgroups; adding to
                    // or removing from the list afterwards leaves NotificationSubGroups stale.
                    SplitIntoSubGroups();
                }
            }

            #endregion

            #region private methods
            /// <summary>
            /// Splits the notifications list given and generates groups of lists for each patient.  The lists are sorted at
            /// the same time using self <see cref="BaseNotificationViewModel"/> implementation.
            /// </summary>
            private void SplitIntoSubGroups()
            {
                // Sorting happens in place on the list the caller passed in, so the caller's list
                // is reordered too. Subgroups appear in the order their first notification appears
                // after the sort.
                Notifications.Sort();
                NotificationSubGroups.Clear();

                Dictionary<PatientIdentification, NotificationSubGroup> SubGroups
                    = new Dictionary<PatientIdentification, NotificationSubGroup>();

                PatientIdentification patient = null;
                NotificationSubGroup subgroup = null;

                foreach (BaseNotificationViewModel nvm in Notifications)
                {

                    // Notifications for the same patient share one subgroup, keyed by
                    // PatientIdentification equality, so grouping depends on how that type defines
                    // Equals and GetHashCode.
                    patient = nvm.PatientID;
                    if (SubGroups.ContainsKey(patient))
                    {
                        SubGroups[patient].Notifications.Add(nvm);
                    }
                    else
                    {
                        // Every patient reached here must already have a name in the static
                        // SubGroupNames map; UpdateNotifications fills it before UpdateGroups
                        // runs, and a missing key throws KeyNotFoundException.
                        subgroup = new NotificationSubGroup(SubGroupNames[patient]);
                        subgroup.Notifications.Add(nvm);
                        NotificationSubGroups.Add(subgroup);
                        SubGroups.Add(patient, subgroup);
                    }
                }
            }

            #endregion
        }

        #endregion

        #region NotificationSubGroup

        /// <summary>
        /// One patient's notifications inside a NotificationGroup, with the display name that heads
        /// them.
        /// </summary>
        public class NotificationSubGroup : ViewModelBase
        {
            #region Private Members

            private List<BaseNotificationViewModel> _notifications;

            #endregion

            #region Public Members

            /// <summary> Display name of this subgroup </summary>
            public string SubGroupName { get; set; }

            #endregion

            #region Constructors

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Name of this subgroup.</param>
            public NotificationSubGroup(string name)
            {
                SubGroupName = name;
                Notify("SubGroupName");
                Notifications = new List<BaseNotificationViewModel>();
            }

            #endregion

            #region Properties

            /// <summary>
            /// Used to set the Notifications member variable.
            /// </summary>
            public List<BaseNotificationViewModel> Notifications
            {
                get { return _notifications; }
                set
                {
                    _notifications = value;
                }
            }

            #endregion

            #region Methods for ViewModelBase

            public override void CleanUp()
            {
                Notifications.Clear();
            }

            #endregion

        }

        #endregion

        #region NotificationCenterViewModel

        #region Private variables

        bool _IsOpen = false;
        int _NotificationCount = 0;
        int _RedNotificationCount = 0;
        int _OrangeNotificationCount = 0;
        int _YellowNotificationCount = 0;
        int _GrayNotificationCount = 0;
        NotificationColor _HighestNotificationColor = NotificationColor.None;
        NotificationColor _HighestNewNotificationColor = NotificationColor.None;
        NotificationCenterMessage _NotificationCenterMessage;

        bool _ShowingRedNotifications = true;
        bool _ShowingOrangeNotifications = true;
        bool _ShowingYellowNotifications = true;
        bool _ShowingGrayNotifications = true;

        int CountOfOpenNotificationCenters = 0;
        int CountOfOpenNotificationTooltips = 0;
        /// <summary>
        /// Dictionary to hold the subgroup names for all patients.
        /// </summary>
        internal static Dictionary<PatientIdentification, string> SubGroupNames = new Dictionary<PatientIdentification, string>();

        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new instance of NotificationCenterViewModel.
        /// </summary>
        public NotificationCenterViewModel()
        {
            NotificationGroups = new ObservableCollection<NotificationGroup>();

            MonitorUtilities.BroadcastThemeChangedEvent += new EventHandler(MonitorUtilities_BroadcastThemeChangedEvent);
        }

        #endregion

        #region Properties

        /// <summary>
        /// ObservableCollection of NotificationGroup
        /// </summary>
        public ObservableCollection<NotificationGroup> NotificationGroups { get; set; }

        /// <summary>
        /// Gets the SubGroup Name from the dictionary for the given argument.
        /// </summary>
        /// <param name="patient">Patient entity.</param>
        /// <returns>Subgroup name string.</returns>
        public string GetSubGroupNameForPatient(PatientIdentification patient)
        {
            return SubGroupNames.GetValueOrDefault<PatientIdentification, string>(patient);
        }

        /// <summary>
        /// Indicates whether the view is open or closed.
        /// </summary>
        public bool IsOpen
        {
            get { return _IsOpen; }
            set 
            { 
                _IsOpen = value;
                Notify("IsOpen");
            }
        }

        /// <summary>
        /// Indicates whether the user wants to see red notifications.
        /// </summary>
        public bool ShowingRedNotifications
        {
            get { return _ShowingRedNotifications; }
            set
            {
                if (_ShowingRedNotifications != value)
                {
                    _ShowingRedNotifications = value;
                    UpdateGroups();
                    Notify("ShowingRedNotifications");
                }
            }
        }

        /// <summary>
        /// Indicates whether the user wants to see orange notifications.
        /// </summary>
        public bool ShowingOrangeNotifications
        {
            get { return _ShowingOrangeNotifications; }
            set
            {
                if (_ShowingOrangeNotifications != value)
                {
                    _ShowingOrangeNotifications = value;
                    UpdateGroups();
                    Notify("ShowingOrangeNotifications");
                }
            }
        }

        /// <summary>
        /// Indicates whether the user wants to see yellow notifications.
        /// </summary>
        public bool ShowingYellowNotifications
        {
            get { return _ShowingYellowNotifications; }
            set
            {
                if (_ShowingYellowNotifications != value)
                {
                    _ShowingYellowNotifications = value;
                    UpdateGroups();
                    Notify("ShowingYellowNotifications");
                }
            }
        }

        /// <summary>
        /// Indicates whether the user wants to see gray notifications.
        /// </summary>
        public bool ShowingGrayNotifications
        {
            get { return _ShowingGrayNotifications; }
            set
            {
                if (_ShowingGrayNotifications != value)
                {
                    _ShowingGrayNotifications = value;
                    UpdateGroups();
                    Notify("ShowingGrayNotifications");
                }
            }
        }

        /// <summary>
        /// Number of notifications that are in the notification center.
        /// </summary>
        public int NotificationCount
        {
            get { return _NotificationCount; }
            private set
            {
                _NotificationCount = value;
                Notify("NotificationCount");
            }
        }

        public int RedNotificationCount
        {
            get { return _RedNotificationCount; }
            private set
            {
                _RedNotificationCount = value;
                Notify("RedNotificationCount");
            }
        }

        public int OrangeNotificationCount
        {
            get { return _OrangeNotificationCount; }
            private set
            {
                _OrangeNotificationCount = value;
                Notify("OrangeNotificationCount");
            }
        }

        public int YellowNotificationCount
        {
            get { return _YellowNotificationCount; }
            private set
            {
                _YellowNotificationCount = value;
                Notify("YellowNotificationCount");
            }
        }

        public int GrayNotificationCount
        {
            get { return _GrayNotificationCount; }
            private set
            {
                _GrayNotificationCount = value;
                Notify("GrayNotificationCount");
            }
        }

        /// <summary>
        /// Highest priority and most recent color of any notification in the notification center.
        /// </summary>
        public NotificationColor HighestNotificationColor
        {
            get { return _HighestNotificationColor; }
            private set
            {
                _HighestNotificationColor = value;
                Notify("HighestNotificationColor");
            }
        }

        /// <summary>
        /// First notification in the notification center.
        /// </summary>
        public BaseNotificationViewModel FirstNotification
        {
            get
            {
                return AllNotifications.FirstOrDefault();
            }
        }

        /// <summary>
        /// Highest priority and most recent color of any *unseen* notification in the notification center.
        /// </summary>
        public NotificationColor HighestNewNotificationColor
        {
            get { return _HighestNewNotificationColor; }
            private set
            {
                _HighestNewNotificationColor = value;
                Notify("HighestNewNotificationColor");
            }
        }

        /// <summary>
        /// Tells us which message the notification center should display when no notifications are shown.
        /// </summary>
        public NotificationCenterMessage NotificationCenterMessage
        {
            get { return _NotificationCenterMessage; }
            set
            {
                _NotificationCenterMessage = value;
                Notify("NotificationCenterMessage");
            }
        }


        #endregion
        
        #region Public Methods
        
        /// <summary>
        /// Makes the call to UpdateNotifications to update the collection and the notification counters
        /// after a new notification was received.
        /// </summary>
        public void UpdateNotificationsAfterReceivingNewNotification()
        {
            UpdateNotifications();
        }

        public void ExpandFirstDeviceAlert()
        {
            // An alert is expanded only while at least one centre is open. Only the first alert in
            // group order is expanded.
            if (CountOfOpenNotificationCenters > 0)
            {
                AlertNotificationViewModel alert = AllNotifications.OfType<AlertNotificationViewModel>().FirstOrDefault();
                if (alert != null)
                {
                    alert.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Gets the highest new notification color from the notification collection and sets the
        /// HighestNewNotificationColor property to the collected value.
        /// </summary>
        private void UpdateHighestNewNotificationColor()
        {
            BaseNotificationViewModel highestNewNotification = AllNotifications.Where(n => n.IsNewNotification).Min();
            //We have at least 1 NEW notification!
            if(highestNewNotification != null)
            {
                HighestNewNotificationColor = GetNotificationColor(highestNewNotification.Color);
            }
            else
            {
                HighestNewNotificationColor = NotificationColor.None;
            }
        }

        /// <summary>
        /// Call when the notification center is opened.
        /// </summary>
        public void NotificationCenterOpened()
        {
            // HighestNewNotificationColor is cleared only by the first open, so the indicator is
            // reset once even if several centres are open.
            if (CountOfOpenNotificationCenters == 0)
            {
                HighestNewNotificationColor = NotificationColor.None;  
            }

            IsOpen = true;
            // Opening the centre marks every notification seen, across all patients.
            MarkAllNotificationsAsSeen();
            CountOfOpenNotificationCenters++;
            ExpandFirstDeviceAlert();
        }

        /// <summary>
        /// Call when the notification center is closed.
        /// </summary>
        public void NotificationCenterClosed()
        {
            // This guard keeps the open-centre count from going below zero. IsOpen becomes false
            // on any close, even if another centre is still open.
            if (CountOfOpenNotificationCenters == 0)
            {
                return;
            }

            CountOfOpenNotificationCenters--;
            IsOpen = false;
            CollapseAllDeviceAlerts();
        }

        /// <summary>
        /// Call when the notification tooltip is opened.
        /// </summary>
        /// <param name="patient">Associated patient</param>
        public void NotificationTooltipOpened(PatientIdentification patient)
        {
            MarkAllNotificationsAsSeenForPatient(patient);
            UpdateHighestNewNotificationColor();
            CollapseAllDeviceAlerts();

            CountOfOpenNotificationTooltips++;
        }

        /// <summary>
        /// Call when the notification tooltip is closed.
        /// </summary>
        public void NotificationTooltipClosed()
        {
            CollapseAllDeviceAlerts();

            if (CountOfOpenNotificationTooltips == 0)
            {
                return;
            }

            CountOfOpenNotificationTooltips--;
        }
        /// <summary>
        /// Polls the list of BaseNotificationViewModels from the notification subgroups to obtain a list of all notifications
        /// </summary>
        /// <returns>List of all the BaseNotificationViewModels from the notification subgroups</returns>
        private List<BaseNotificationViewModel> AllNotifications
        {
            // A fresh flattened list is built on each access, in group, then subgroup, then
            // notification order. Callers should cache it within a loop.
            get
            {
                List<BaseNotificationViewModel> allNotifications = new List<BaseNotificationViewModel>();
                foreach(NotificationGroup ngroup in NotificationGroups)
                {
                    foreach(NotificationSubGroup nsubgroup in ngroup.NotificationSubGroups)
                    {
                        foreach(BaseNotificationViewModel notification in nsubgroup.Notifications)
                        {
                            allNotifications.Add(notification);
                        }
                    }
                }
                return allNotifications;
            }
        }

        /// <summary>
        /// Marks all notifications as seen for a particular patient
        /// </summary>
        /// <param name="patient">The patient to mark.</param>
        private void MarkAllNotificationsAsSeenForPatient(PatientIdentification patient)
        {
            foreach(BaseNotificationViewModel notification in AllNotifications.Where(n => n.HasAssociatedPatient))
            {
                // Matching uses the PatientID string alone, not the full PatientIdentification,
                // and a patient with a null ID marks nothing.
                if((patient.PatientID != null) && (patient.PatientID.Equals(notification.PatientID.PatientID)))
                {
                    notification.IsNewNotification = false;
                }
            }
        }
        
        /// <summary>
        /// Marks all notifications as seen.
        /// </summary>
        private void MarkAllNotificationsAsSeen()
        {
            foreach (BaseNotificationViewModel notification in AllNotifications)
            {
                notification.IsNewNotification = false;
            }
        }

        void CollapseAllDeviceAlerts()
        {
            foreach (AlertNotificationViewModel alert in AllNotifications.OfType<AlertNotificationViewModel>())
            {
                alert.IsExpanded = false;
            }
        }


        /// <summary>
        /// Builds the collection of NotificationGroup objects from the notfications from the notificaation collection.
        /// </summary>
        public void UpdateNotifications()
        {
            // Names are rebuilt from scratch on every update, so patients with no remaining
            // notifications drop out. Each name lookup can call the server through GetHeader.
            SubGroupNames.Clear();

            foreach (PatientIdentification patient in LayoutView.PLNotifications.Keys)
            {
                foreach (PatientListNotificationViewModel notification in LayoutView.PLNotifications[patient])
                {
                    // A patient with several patient-list notifications gets only one header,
                    // taken from the first notification's PatientDAT.
                    if (!SubGroupNames.ContainsKey(patient))
                    {
                        SubGroupNames.Add(patient, GetHeader(AppShell.App.PLNTooltipHeader, patient, notification.PatientDAT));
                    }
                }
            }
            foreach (BaseUserNotificationViewModel notification in LayoutView.UserNotifications.Values)
            {
                // User notifications with a blank PatientID all share a single fixed header, under
                // whatever empty-ID PatientIdentification they carry.
                if (!string.IsNullOrWhiteSpace(notification.PatientID.PatientID))
                {
                    if (!SubGroupNames.ContainsKey(notification.PatientID))
                    {
                        SubGroupNames.Add(notification.PatientID, GetHeader(ServiceLayer.Instance.InitializationInfo.PLNHeader, notification.PatientID, notification.PatientDAT));
                    }
                }
                else
                {
                    if (!SubGroupNames.ContainsKey(notification.PatientID))
                    {
                        SubGroupNames.Add(notification.PatientID, Properties.Resources.NotificationsWithoutPatientsSubgroupHeader);
                    }
                }
            }

            // UpdateGroups resets HighestNewNotificationColor to None, so the unseen-colour check
            // has to run after it.
            UpdateGroups();
            UpdateHighestNewNotificationColor();

            // Check if anything about the notifications changed that would cause the sound to stop repeating (when repeating within a time limit)
            AppShell.App.NotificationSound.CheckIfRepeatColorChanged();
        }

        /// <summary>
        /// Updates the notificationGroups based on showing{color} properties.
        /// Updates the counts for all colors with empty and non-empty patient.
        /// Updates HighestNotificationColor property value.
        /// Updates NotificationMessage.
        /// </summary>
        public void UpdateGroups()
        {
            // Lower SortPriority means higher priority. HighestNotificationColor follows the first
            // notification that beats the current minimum, so on ties the earlier one wins.
            // Example: priorities 3, 1, 1 take the colour of the first 1.
            int MinPriority = Int32.MaxValue;
            NotificationGroup notificationGroup;

            ActivePatientSnapshot patient = ActivePatientManager.Instance.GetSnapshot();
            List<BaseNotificationViewModel> currentPatientNotifications = new List<BaseNotificationViewModel>();
            List<BaseNotificationViewModel> otherPatientNotifications = new List<BaseNotificationViewModel>();
            List<BaseNotificationViewModel> noPatientNotifications = new List<BaseNotificationViewModel>();

            // Groups, counts and colours are rebuilt from scratch on every call, and the setters
            // raise change notifications as they go.
            NotificationGroups.Clear();

            NotificationCount = 0;
            HighestNotificationColor = NotificationColor.None;
            HighestNewNotificationColor = NotificationColor.None;
            RedNotificationCount = 0;
            OrangeNotificationCount = 0;
            YellowNotificationCount = 0;
            GrayNotificationCount = 0;

            foreach (PatientIdentification ID in LayoutView.PLNotifications.Keys)
            {
                foreach (PatientListNotificationViewModel notification in LayoutView.PLNotifications[ID])
                {
                    if (notification.SortPriority < MinPriority)
                    {
                        MinPriority = notification.SortPriority;
                        HighestNotificationColor = GetNotificationColor(notification.Color);
                    }

                    // NotificationCount and the per-colour counts include notifications hidden by
                    // the colour filters. Only the grouped lists respect the filters.
                    NotificationCount++;

                    if (ProcessNotificationByColor(notification))
                    {
                        ProcessNotificationByPatient(notification, patient.ActivePatient, currentPatientNotifications, otherPatientNotifications, noPatientNotifications);
                    }
                }
            }

            foreach (BaseUserNotificationViewModel notification in LayoutView.UserNotifications.Values)
            {
                if (notification.SortPriority < MinPriority)
                {
                    MinPriority = notification.SortPriority;
                    HighestNotificationColor = GetNotificationColor(notification.Color);
                }
                NotificationCount++;

                if (ProcessNotificationByColor(notification))
                {
                    ProcessNotificationByPatient(notification, patient.ActivePatient, currentPatientNotifications, otherPatientNotifications, noPatientNotifications);
                }
            }

            // Exactly three groups are always added, in this order: current patient, other
            // patients, no patient. Any of them may be empty.
            notificationGroup = new NotificationGroup();
            notificationGroup.Notifications = currentPatientNotifications;
            NotificationGroups.Add(notificationGroup);

            notificationGroup = new NotificationGroup();
            notificationGroup.Notifications = otherPatientNotifications;
            NotificationGroups.Add(notificationGroup);

            notificationGroup = new NotificationGroup();
            notificationGroup.Notifications = noPatientNotifications;
            NotificationGroups.Add(notificationGroup);

            // NoNotifications means nothing exists at all. AllFiltered means notifications exist
            // but the colour filters hide every one.
            if (NotificationCount == 0)
            {
                NotificationCenterMessage = NotificationCenterMessage.NoNotifications;
            }
            else if (currentPatientNotifications.Count + otherPatientNotifications.Count + noPatientNotifications.Count == 0)
            {
                NotificationCenterMessage = NotificationCenterMessage.AllFiltered;
            }
            else
            {
                NotificationCenterMessage = NotificationCenterMessage.None;
            }
            Notify("NotificationGroups");

        }

        /// <summary>
        /// Increments the count and returns whether or not this notification can be shown.
        /// </summary>        
        private bool ProcessNotificationByColor(BaseNotificationViewModel notification)
        {
            NotificationColor color = GetNotificationColor(notification.Color);
            // Each colour is counted before its filter is checked. None and any unparseable colour
            // are never counted and are never filtered out.
            switch (color)
            {
                case NotificationColor.Red:
                    RedNotificationCount++;
                    return ShowingRedNotifications;
                case NotificationColor.Orange:
                    OrangeNotificationCount++;
                    return ShowingOrangeNotifications;
                case NotificationColor.Yellow:
                    YellowNotificationCount++;
                    return ShowingYellowNotifications;
                case NotificationColor.Gray:
                    GrayNotificationCount++;
                    return ShowingGrayNotifications;
                default:
                    return true; //Is None notification color;
            }
        }

        /// <summary>
        /// Processes the notification by patient and adds view model to list.
        /// </summary>
        private void ProcessNotificationByPatient(
            BaseNotificationViewModel notification,
            PatientIdentification currentPatient,
            List<BaseNotificationViewModel> currentPatientNotifications,
            List<BaseNotificationViewModel> otherPatientNotifications,
            List<BaseNotificationViewModel> noPatientNotifications)
        {
            // Notifications whose PatientID is blank or whitespace always go to the no-patient
            // list, even if the current patient's ID is blank too.
            if (!string.IsNullOrWhiteSpace(notification.PatientID.PatientID) && ((PatientIdentification)notification.PatientID).Equals(currentPatient))
            {
                currentPatientNotifications.Add(notification);
            }
            else if (!string.IsNullOrWhiteSpace(notification.PatientID.PatientID))
            {
                otherPatientNotifications.Add(notification);
            }
            else
            {
                noPatientNotifications.Add(notification);
            }
        }

        #region Static Helper Methods

        /// <summary>
        /// Gets the NotificationColor enum type value from the color string.
        /// Excess processing but eliminats the possibility of an invalid string getting into the system.
        /// </summary>
        /// <param name="color">NotificationColor string</param>
        /// <returns>NotificationColor enum</returns>
        public static NotificationColor GetNotificationColor(string color)
        {
            NotificationColor nc;
            // Strings that fail to parse fall back to None, so unknown colours act as unfiltered
            // and uncounted.
            if (!MonitorUtilities.TryParseEnum<NotificationColor>(color, out nc))
            {
                nc = NotificationColor.None;
            }
            return nc;
        }

        #endregion

        #endregion

        #region Event Handlers

        private void MonitorUtilities_BroadcastThemeChangedEvent(object sender, EventArgs e)
        {
            foreach (BaseNotificationViewModel notification in AllNotifications)
            {
                notification.ThemeChanged();
            }
        }

        #endregion

        #region Methods For ViewModelBase
        /// <summary>
        /// Clean up method. 
        /// </summary>
        public override void CleanUp()
        {
            NotificationGroups.Clear();
            // SubGroupNames is static, so clearing it here empties it for every instance.
            SubGroupNames.Clear();
            // Unsubscribing with a new delegate for the same instance method removes the handler
            // added in the constructor.
            MonitorUtilities.BroadcastThemeChangedEvent -= new EventHandler(MonitorUtilities_BroadcastThemeChangedEvent);
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Method to get a header based on ReportID and PatientID
        /// </summary>
        /// <param name="ReportID"> Header ReportID to retrieve the details of an external header report</param>
        /// <param name="patientIdentifier">Patient entity</param>
        /// <param name="PatientDAT">Patient DAT passed to the header report</param>
        /// <returns>Header text or Bed - Room based on the availablity of the data retrieved </returns>
        public static string GetHeader(string ReportID, PatientIdentification patientIdentifier, string PatientDAT)
        {
            string RoomBed = string.Empty;
            // With no ReportID, the header is room and bed only and no header report is requested.
            if (string.IsNullOrWhiteSpace(ReportID))
            {
                RoomBed = GetRoomBed(patientIdentifier);
                return RoomBed;
            }

            GetHeaderResponse getHeaderResponse = null;

            HeaderCellObject[] headerCellObjectCollection = null;

            string PatientID = null;

            string noPatientReportID = string.Empty;
            
            string getIsRoomDisplayString = "0";
            if (AppShell.App.IsRoomDisplayEnabled)
            {
                getIsRoomDisplayString = "1";
            }

            // Parameters are joined with '^' as name=value pairs. NoPatientReportID is always sent
            // empty.
            PatientID = "ReportID=" + ReportID + "^PatientID=" + patientIdentifier.PatientID + "^PatientDAT=" + PatientDAT + "^NoPatientReportID=" + noPatientReportID + "^IsRoomDisplay=" + getIsRoomDisplayString;

            try
            {
                getHeaderResponse = ServiceLayer.Instance.ExecuteCommand("OutOfRoomDisplayPAFs", PatientID, "", null, -1, patientIdentifier.Environment) as GetHeaderResponse;
            }
            catch (Exception ex)
            {
                // A failed header request is only logged, and the room and bed fallback below is
                // used instead.
                MessageLogging.Log("Header report did not load: ", ex.Message, System.Diagnostics.TraceEventType.Information, false);
            }

            if (getHeaderResponse != null)
                headerCellObjectCollection = getHeaderResponse.HeaderColumn[0].HeaderCell;

            if (headerCellObjectCollection != null)
            {
                foreach (HeaderCellObject headerCell in headerCellObjectCollection)
                {
                    var entries = headerCell.Content;
                    if (entries != null)
                    {
                        foreach (string entry in entries)
                        {
                            if (!string.IsNullOrWhiteSpace(RoomBed))
                            {
                                RoomBed += " - ";
                            }
                            // Entries from all cells are joined with " - ". Example: entries "A"
                            // and "B" give " A -  B", with a leading space before each entry.
                            RoomBed += (" " + entry);
                        }
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(RoomBed))
            {
                RoomBed = GetRoomBed(patientIdentifier);
                return RoomBed;
            }


            return RoomBed;
        }
        
        /// <summary>
        /// Method to get a header of Room and Bed details if there is no header details provided by the user
        /// </summary>
        /// <param name="patientID">Patient entity</param>
        /// <returns>Room-Bed details in string format</returns>
        public static string GetRoomBed(PatientIdentification patientID)
        {
            GetPLNHeaderResponse response = ServiceLayer.Instance.ExecuteCommand("GetPLNHeader", "^PatientID=" + patientID.PatientID, "", null, -1, "") as GetPLNHeaderResponse;
            // Falls back to the not-assigned text when the server gives no reply or when both bed
            // and room are blank.
            if (response == null || (string.IsNullOrWhiteSpace(response.BedName) && string.IsNullOrWhiteSpace(response.RoomName)))
            {
                return Properties.Resources.BedNotAssigned;
            }
            else
            {
                return response.BedName + " - " + response.RoomName;
            }
        }
        #endregion

        #endregion
    }

}
