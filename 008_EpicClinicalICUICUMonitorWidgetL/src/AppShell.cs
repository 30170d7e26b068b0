using System;
using System.IO.MemoryMappedFiles;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ServiceObjects;
using Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent;
using DorroRio.Internationalization;
using DorroRio.Context;
using DorroRio.TimeZone;
using DorroRio.Communication;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Drawing;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.Properties;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// The AppShell class performs tasks which are application level, rather than per-window
    /// </summary>
    public class AppShell : Application, INotifyPropertyChanged, ISpecifyContexts<ApplicationContext, WindowContext>
    {
        #region ISpecifyContexts

        public VideoSoundDeviceType PreferredSoundDestination { get; set; } = VideoSoundDeviceType.Option1;
        protected ContextManager<ApplicationContext, AppShell, WindowContext, WindowShell> _contextManager;

        public AppShell()
        {
            // The context manager is created before anything else so that ContextChanged,
            // MatchesContext and AppContext can be used as soon as the shell exists. It aggregates
            // the contexts of child windows into one application context.
            _contextManager = new ContextManager<ApplicationContext, AppShell, WindowContext, WindowShell>(this);

            EpicContext.RegisterProvider(new MonitorEpicContextProvider());
            GlobalCultureInfoManager.Initialize(new Services.MonitorInternationalizationProvider());

            // The clock must exist before InitialServerTimeZone or SetOverrideTimeZone is first
            // used, because SetCurrentTimeZone calls Clock.SetTimeZone.
            this.Clock = new ObservableClock(new ClockConfiguration() { TimeFormat = TimeFormats.SystemFormat });
            this._displayedLayouts = new ObservableDictionary<string, string>();
            this._regulatedDevicesInformation = new List<RegulatedDeviceInfo>();
            this.NotificationCenter = new NotificationCenterViewModel();
            NotificationSound = new NotificationSoundController();
            NotificationManager.NewMonitorEvent += ShowNotification;
        }

        /// <summary>
        /// Keeps the notification an event makes (a patient-list or user notification) in the
        /// views' notification lists, drops a closed alert, and updates the notification centre.
        /// </summary>
        private void ShowNotification(object sender, MonitorEvent ev)
        {
            BaseNotificationViewModel notification = NotificationViewModelFactory.Instance.GenerateNotificationFromEvent(ev);
            string closedID = null;
            if (notification is PatientListNotificationViewModel patientListNotification)
            {
                if (!LayoutView.PLNotifications.TryGetValue(notification.PatientID, out List<PatientListNotificationViewModel> patientNotifications))
                {
                    LayoutView.PLNotifications[notification.PatientID] = patientNotifications = new List<PatientListNotificationViewModel>();
                }
                patientNotifications.Add(patientListNotification);
            }
            else if (notification is BaseUserNotificationViewModel userNotification)
            {
                LayoutView.UserNotifications[userNotification.NotificationID] = userNotification;
            }
            else if (ev.EventType != MonitorEventTypes.CloseAlert || ev.EventData == null || !ev.EventData.TryGetValue("NotificationID", out closedID) || !LayoutView.UserNotifications.Remove(closedID))
            {
                return;
            }
            NotificationCenter.UpdateNotifications();
        }

        private static AppShell _app;
        /// <summary>
        /// App 
        /// </summary>
        /// <remarks>
        /// The current application is looked up from Current the first time and cached afterwards
        /// </remarks>
        public static AppShell App
        {
            get
            {
                // The first successful lookup is cached. If Current is not an AppShell, null is
                // returned and the lookup is repeated on the next call.
                if (_app == null)
                {
                    _app = Current as AppShell;
                }
                return _app;
            }
        }

        public virtual void LogCurrentFocusedElement()
        {
        }

        public CaptureModeType CaptureMode { get; set; }
        public bool IsVirtualApplication { get; protected set; }

        public virtual void TryShutdown(bool isCrash = false)
        {
        }
        /// <summary>
        /// Return value indicates whether a given window belongs to the catalyst, or an application that we launched
        /// </summary>
        public virtual bool IsEpicMonitorWindow(Window window)
        {

            return false;
        }

        /// <summary>
        /// Inerval in minutes between automatic patient list refreshes due to live data updates
        /// </summary>
        public int BaseSkewTimeInMinutes { get; set; }

        /// <summary>
        /// User ID of the person (or device) with the focus
        /// </summary>
        public string UserID {
            get { return _UserID; }
            // The user ID is pushed to the service layer and the active patient manager on every
            // set. No property change is raised, so bindings to UserID do not update.
            set {
                _UserID = value;
                ServiceLayer.Instance.UserID = value;
                ActivePatientManager.Instance.UserID = _UserID;
            }
        }

        private string _UserID;

        public bool EmbedBrowser { get; protected set; }

        #region IsUserLoggedIn
        /// <summary>
        /// Whether or not a user is logged in, based on the login mode.
        /// </summary>
        public bool IsUserLoggedIn {
            get {

                // Login state comes only from LoginMode, not from UserID. With the base LoginMode
                // (NoUserContextClinical) this is always false.
                return
                    LoginMode == LoginMechanism.InAppTokenLogin ||
                    LoginMode == LoginMechanism.BackgroundMode ||
                    LoginMode == LoginMechanism.GridSecureTokenLogin ||
                    LoginMode == LoginMechanism.ButtonLogin
                    ;
            }
        }
        #endregion

        public virtual Action<string> HandleKeystrokeInput {
            // The base returns null, so callers must check for null before invoking it.
            get {
                return null;
            }
        }
        /// <summary>
        /// The login mode, which dictates what user must do to initiate monitor launch, login, and logout
        /// </summary>
        /// <remarks>
        /// This property is defined per sub-implementation of AppShell.  LoginMechanism is the same throughout an application's lifetime
        /// but must be set programatically rather than configuratively, because some types (e.g. GridSecureTokenLogin) are WPF only.
        /// </remarks>
        public virtual LoginMechanism LoginMode { get { return LoginMechanism.NoUserContextClinical; } }

        public virtual bool UsingKeystrokeLoginDevice { get { return false; } }

        public virtual BarcodeSettings CurrentKeystrokeDeviceSettings {
            get {
                return null;
            }
        }
        private bool _HasHiddenVideosWithActiveMic;
        public bool HasHiddenVideosWithActiveMic {
            get {
                return _HasHiddenVideosWithActiveMic;
            }
            set {
                // Notification is raised only on an actual change, so repeated sets of the same
                // value do not reach listeners.
                if (_HasHiddenVideosWithActiveMic != value) {
                    _HasHiddenVideosWithActiveMic = value;
                    OnPropertyChanged(nameof(HasHiddenVideosWithActiveMic));
                }
            }
        }
        public virtual bool ShouldSwitchToDashboardWhenPatientOpened(MonitorPatientChangeSource source)
        {
            return true;
        }
        public PreventPatientViewSwitchOnOpenMethod PreventSwitchToDashboardWhenPatientOpened { get; set; }

        /// <summary>
        /// The most recently loaded list of RTLS Providers (for RTLS Integrations) 
        /// </summary>
        public virtual ObservableCollection<RTLSProvider> ProvidersInRoom { get { return new ObservableCollection<RTLSProvider>(); } }
        public string WaveformsInterconnectServer { get; set; }
        public int WaveformsInterconnectPort { get; set; }
        public int MaximumNumberOfWaveforms { get; set; }

        public virtual void TryChangeUser(string userToken) { }

        /// <summary>
        /// The DCO based token associated with the user
        /// </summary>
        public string UserToken {
            get { return _UserToken; }
            set {
                _UserToken = value;
                // The token is mirrored into the service layer on every set, with no change
                // notification.
                ServiceLayer.Instance.UserToken = value;
            }
        }
        private string _UserToken;

        /// <summary>
        /// Identifies whether a user other than the one the application was initialized with is logged in
        /// </summary>
        public bool NonBackgroundUserLoggedIn {
            get {
                // This is true only when a non-empty user differs from the one given at
                // initialization. For example, initialization "A" with current "B" gives true,
                // current "A" gives false, and a null current gives false.
                return App.UserID != ServiceLayer.Instance.InitializationInfo.UserID
                    && !String.IsNullOrEmpty(UserID);
            }
        }

        public string ProfileID {
            get { return ServiceLayer.Instance.ProfileID; }
            set {
                // The profile ID is stored only in the service layer, so this property always
                // reads the service layer's current value.
                ServiceLayer.Instance.ProfileID = value;
                OnPropertyChanged("ProfileID");
            }
        }

        /// <summary>
        /// The index associated with the theme being used
        /// </summary>
        public virtual int CurrentThemeIndex {
            get;
            private set;
        }

        /// <summary>
        /// Workstation ID as it is in GRM
        /// </summary>
        public string WorkstationID { get; set; }

        public NotificationCenterViewModel NotificationCenter { get; set; }

        public NotificationSoundController NotificationSound { get; set; }

        /// <summary>
        /// Workstation Department ID as it is in GRM
        /// </summary>
        public string DepartmentID {
            get { return _DepartmentID; }
            set {
                _DepartmentID = value;
                // The department ID is mirrored into the service layer on every set, with no
                // change notification.
                ServiceLayer.Instance.DepartmentID = value;
            }
        }
        private string _DepartmentID;


        public virtual ApplicationState State { get; set; }
        public virtual bool IsInitialPatientLoad { get; set; }

        /// <summary>
        /// Allows us to indicate whether the user has navigated away from 
        /// a valid login mechanism and thereby disable some calls.
        /// </summary>
        public bool AllowLoggedOutView { get; set; }

        /// <summary>
        /// The available themes in the system
        /// </summary>
        public virtual string[] Themes { get; protected set; }

        /// <summary>
        /// The available layouts in the system
        /// </summary>
        public virtual string[] LayoutThemes { get; set; }

        /// <summary>
        /// The theme to use when launching
        /// </summary>
        public virtual string DefaultTheme { get; set; }

        /// <summary>
        /// Method which can be used to toggle between available themes
        /// </summary>
        public virtual void ChangeThemes(int targetThemeIndex) { }

        /// <summary>
        /// The layout of the review list (mirrored in application for notification navigation)
        /// </summary>
        public LayoutListView ReviewList { get; set; }


        /// <summary>
        /// The layout of the pending review list (mirrored in application for notification navigation)
        /// </summary>
        public LayoutListView PendingReviewList { get; set; }


        /// <summary>
        /// The review list (mirrored in application for notification navigation)
        /// </summary>
        public View InitialReviewListType { get; set; }

        /// <summary>
        /// Enables remote functionality like accepting and unaccepting monitors.
        /// </summary>
        public bool AllowRemoteMonitor { get; set; }

        public string PLNTooltipHeader { get; set; }

        /// <summary>
        /// Whether the app is running in ICU Console environment as opposed to Bedside
        /// </summary>
        public bool UsingICUConsole { get; set; }
        public double? ListFontSizeOverride { get; set; }

        private MonitorFontSize _currentFontSize;
        public MonitorFontSize CurrentFontSize {
            get {
                return _currentFontSize;
            }
            set {
                _currentFontSize = value;
                // FindResource throws when the key is missing, and the cast throws if the resource
                // is not a boxed double. In either case the size falls back to 15.
                try {
                    if (value == MonitorFontSize.Normal) {
                        ApplicationFontSize = (double)Application.Current.FindResource("DefaultApplicationFontSizeValue");
                    } else {
                        ApplicationFontSize = (double)Application.Current.FindResource("ChangeLargeFontSizeValue");
                    }
                } catch {
                    ApplicationFontSize = 15;
                }
                // ApplicationFontSize has already raised its own notification, so listeners of
                // CurrentFontSize see the new size already in place.
                OnPropertyChanged("CurrentFontSize");
            }
        }

        /// <summary>
        /// Whether annotations are allowed
        /// </summary>
        public bool AllowAnnotations { get; set; }

        /// <summary>
        /// Indicates whether or not MonitorWPF was loaded from Hyperspace-
        /// This determines (among other things) how errors are communicated - in MessageBoxes vs. Hyperspace windows
        /// </summary>
        public bool LaunchedFromHyperspace {
            get {
                // A missing key means false. When the key is present it must hold a bool, or the
                // unboxing cast throws.
                return Properties.Contains("LaunchedFromHyperspace") && (bool)(Properties["LaunchedFromHyperspace"]);
            }
        }

        /// <summary>
        /// Indicates whether or not MonitorWPF was loaded from Hyperdrive
        /// </summary>
        public bool LaunchedFromHyperdrive { get; private set; }

        /// <summary>
        /// Sets LaunchedFromHyperdrive to true if LaunchedFromHyperspace is false 
        /// and should only be used after the App startup event  
        /// </summary>
        protected void SetLaunchedFromHyperdrive()
        {
            // This only ever turns the flag on. It is called after startup because the Hyperspace
            // flag is read from Properties, which must be filled by then.
            if (!this.LaunchedFromHyperspace)
            {
                this.LaunchedFromHyperdrive = true;
            }
        }

        /// <summary>
        /// Additional text that is raised as a SteppedException or MonitorWrappedException will be passed to Hyperspace
        /// in OK_ErrorMessageWindow
        /// </summary>
        public string LaunchedFromHyperspaceErrorMessage { get; set; }

        /// <summary>
        /// Allows multiple exceptions to be concatenated into one string without attempting to write a custom UI.
        /// </summary>
        public void ShowCombinedExceptionsMessageBox(List<Exception> exceptions)
        {
            // Each entry uses the exception's full ToString text, stack trace included, followed
            // by a "----" separator line. An empty list still shows the error box with an empty
            // detail section.
            StringBuilder sb = new StringBuilder();
            foreach (Exception ex in exceptions)
            {
                sb.Append(ex.ToString());
                sb.Append("\n  ----  \n");
            }
            this.ShowMessageBox(string.Format(LayoutControls.Properties.Resources.OneOrMoreErrorsOccurred, sb.ToString()),
                LayoutControls.Properties.Resources.ErrorMessageHeader, MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Display a standard MessageBox
        /// </summary>
        /// <param name="nonModal">If true, the message box will not be modal.  It will still generally behave like one, but changes the format 
        /// of the notification a little and won't cause issues if the main window is closed while the box is open</param>
        public virtual void ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, int timeout = 0, bool nonModal = false)
        {
            MessageBox.Show(messageBoxText, caption, button, icon);
        }

        /// <summary>
        /// Display a MessageBox with either Yes/No or OK buttons, where you don't pass multiple buttons because MessageBoxButton.OkCancel doesn't behave like users expect
        /// </summary>
        public virtual void ShowMessageBox(string messageBoxText, string caption, ButtonType buttonType, MessageBoxImage icon = MessageBoxImage.None, int timeout = 0)
        {
            MessageBox.Show(messageBoxText, caption, MessageBoxButton.OK, icon);
        }

        public virtual void ShowPopupForWaveformInAlert(AlertNotificationViewModel notification)
        {
            MessageBox.Show(notification.Message, notification.Title);
        }

        public virtual void ClosePopupForWaveformInAlert()
        {

        }

        /// <summary>
        /// Views (listed in enum) which are properly licensed, etc.
        /// </summary>
        public List<View> AvailableViews { get; set; }

        /// <summary>
        /// Indicates if the monitor is running in bedside monitor mode (not launched from Hyperspace or Hyperdrive).
        /// </summary>
        /// <value> True if the monitor is running in bedside monitor mode. </value>
        public bool IsBedsideMonitor {
            get {
                // A host launch always means not bedside, whatever patient lookup method is
                // configured.
                if (App.LaunchedFromHyperspace || App.LaunchedFromHyperdrive)
                {
                    return false;
                }
                return (ServiceLayer.Instance.InitializationInfo.PatientLookupMethod != PatientLookupMethod.UserSelect);
            }
        }

        /// <summary>
        /// Indicates if the monitor is running in bedside monitor mode with no integration available.
        /// </summary>
        /// <value> True if the monitor is running in bedside monitor mode without an active integration. </value>
        public bool IsBedsideMonitorOnly {
            get {
                // Bedside-only requires both bedside mode and no active integration from the
                // integration agent.
                return IsBedsideMonitor && !IntegrationAgent.HasActiveIntegration;
            }
        }

        /// <param name="targetViews">Views to exclude</param>
        /// <returns>Determines if a view exists which the user could switch to, besides those passed as target Views</returns>
        public bool HasOtherView(List<View> targetViews)
        {
            // AvailableViews must be set before this is called. Disabled views are skipped. For
            // example, with Dashboard and PatientList available, Dashboard disabled and the target
            // PatientList, this returns false.
            foreach (View view in AvailableViews)
            {
                if (ViewFiltered(view))
                {
                    continue;
                }
                else if (!targetViews.Contains(view))
                {
                    return true;
                }
            }
            return false;
        }

        private double _applicationFontSize;
        public double ApplicationFontSize {
            get {
                return _applicationFontSize;
            }
            set {
                _applicationFontSize = value;
                OnPropertyChanged("ApplicationFontSize");
            }
        }

        private bool _bigFontSize;
        public bool BigFontSize {
            get {
                return _bigFontSize;
            }
            set {
                _bigFontSize = value;
                OnPropertyChanged("BigFontSize");
            }
        }

        private bool _isTouchEnabled;
        public bool IsTouchEnabled {
            get {
                return _isTouchEnabled;
            }
            set {
                _isTouchEnabled = value;
                OnPropertyChanged("IsTouchEnabled");
            }
        }

        private string _radarSimulationFile;
        public string RadarSimulationFile {
            get { return _radarSimulationFile; }
            set { _radarSimulationFile = value; }
        }

        private bool ViewFiltered(View view)
        {
            // Only these four views can be filtered out by their enable flags. Any other view
            // always counts as available.
            switch (view)
            {
                case View.Dashboard:
                    return !IsDashboardEnabled;
                case View.PatientList:
                    return !IsPatientListEnabled;
                case View.PatientGroup:
                    return !IsWatchListEnabled;
                case View.UnitMap:
                    return !IsUnitMapEnabled;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The amount of time that an open patient chart remains open when the patient is in the lockout state.
        /// </summary>
        public int LockoutMinutes { get; set; }

        /// <summary>
        /// Dictionary that stores icon images in <format,image base64> format so they can be referenced for various views.
        /// </summary>
        public Dictionary<string, string> PatientListImageDictionary { get; set; }
        private string _ReviewEvent;

        /// <summary>
        /// Name of the review event stored in AppShell for easy retrieval of the review event
        /// </summary>
        public string ReviewEvent {
            get {
                return _ReviewEvent;
            }
            set {
                // The client agent is updated before the field. If that assignment throws, the
                // stored review event keeps its old value.
                IntegrationAgent.ClientAgent.ReviewEvent = value;
                _ReviewEvent = value;
            }
        }

        private int _RecentPatientCount;

        /// <summary>
        /// Define your recent patient count 
        /// </summary>
        public int RecentPatientCount {
            get {
                // Non-clinical sessions without user context always report 0, whatever value was
                // stored.
                if (this.LoginMode == LoginMechanism.NoUserContextNonClinical)
                {
                    return 0;
                }

                else
                {
                    return _RecentPatientCount;
                }
            }
            set {
                _RecentPatientCount = value;
            }
        }

        /// <summary>
        /// Indicates if the patient list view should be enabled.
        /// </summary>
        public bool IsPatientListEnabled { get; set; }

        /// <summary>
        /// Indicates if the watch list view should be enabled.
        /// </summary>
        public bool IsWatchListEnabled { get; set; }

        /// <summary>
        /// Indicates if the dashboard view should be enabled.
        /// </summary>
        public bool IsDashboardEnabled { get; set; }

        /// <summary>
        /// Indicates if the unit map view should be enabled.
        /// </summary>
        public bool IsUnitMapEnabled { get; set; }

        /// <summary>
        /// Indicates if the room display view should be enabled.
        /// </summary>
        public bool IsRoomDisplayEnabled { get; set; }

        /// <summary>
        /// Indicates if we should allow restricted patients to be viewed
        /// </summary>
        public bool AllowRestricted { get; set; }

        /// <summary>
        /// Indicates if we should force collection of memory (for Remote, which is RAM intensive)
        /// </summary>
        public bool GCCollect { get; set; }

        /// <summary>
        /// Used to store filter overrides that are read from xml. Filter override affects only the current instance of catalyst
        /// </summary>
        public Dictionary<string, bool> RestrictedOverrides { get; set; }

        /// <summary>
        /// Indicates if we are authenticated in a hyperspace production environment.
        /// </summary>
        public bool IsProductionEnvironment { get; set; }

        /// <summary>
        /// Indicates if we are authenticated in a hyperspace environment other than production.
        /// </summary>
        public bool IsEnvironmentReadOnly { get; set; }

        /// <summary>
        /// Indicates if we are authenticated in a hyperspace environment to check which read only watermark is suppsoed to be displayed.
        /// </summary>
        public bool IsEpicEnvironment { get; set; }

        /// <summary>
        /// Indicates if we should sort the list based on the number of alert notifications
        /// </summary>
        public bool ShouldSortBasedOnNotifications { get; set; }

        private string _ServerTimeZone;

        /// <summary>
        /// This is the initial server time zone. By default, all the times should be viewed in local server time zone
        /// If the users change the time zone, we should revert back to initial time zone
        /// </summary>
        public string InitialServerTimeZone {
            get {
                return _ServerTimeZone;
            }
            set {
                // The initial zone is also pushed to TimeUtilities before the current zone is
                // recomputed, so a later reset to null lands on this value.
                _ServerTimeZone = value;
                TimeUtilities.InitialServerTimeZone = ConverterCache.GetConverter(value);
                SetCurrentTimeZone();
            }
        }
        private Dictionary<string, string> _screenTimeZones = new Dictionary<string, string>();
        private string _OverrideTimeZone;

        /// <summary>
        /// Current override time zone for all patient times
        /// </summary>
        public string OverrideTimeZone {
            get {
                return _OverrideTimeZone;
            }
            private set {
                _OverrideTimeZone = value;
                SetCurrentTimeZone();
            }
        }

        /// <summary>
        /// Current local server time zone. Default is _ServerTiemZone.
        /// IF OverrideTimeZone is set, CurrentTimeZone is set to OverrideTimeZone
        /// </summary>
        public ITimeConverter CurrentTimeZone { get; set; }

        public bool HideClock { get; set; }

        public ObservableClock Clock { get; private set; }

        /// <summary>
        /// Sets the OverrideTimeZone for a give screen.
        /// If multiple screens do not have OverrideTimeZone, then CurrentTimeZone is set
        /// to default ServerTimeZone
        /// </summary>
        public void SetOverrideTimeZone(string screen, string overrideTimeZone)
        {
            // A null or empty screen name is ignored. Setting a screen's override to null clears
            // that screen's override, but the screen stays in the map.
            if (string.IsNullOrEmpty(screen))
                return;
            //Update the screen to override Time Zone mapping
            _screenTimeZones[screen] = overrideTimeZone;
            // The first non-null override in the dictionary's enumeration order wins, not the
            // screen that was set last. For example, if screen1 is set to "X" and then screen2 is
            // set to "Y", the override can stay "X".
            foreach (var kvp in _screenTimeZones)
            {
                if (kvp.Value != null)
                {
                    // Each assignment recomputes the current time zone through the private setter,
                    // even if the value is unchanged.
                    OverrideTimeZone = kvp.Value;
                    return;
                }
            }
            //If all the screens don't have overrides, then use the initial time zone, by using overrides as null
            OverrideTimeZone = null;
            return;
        }

        /// <summary>
        /// Synchronized locks on this instance, so calls that set the current time zone run one at
        /// a time and do not interleave their updates of the shared time settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void SetCurrentTimeZone()
        {
            string timeZone = string.Empty;
            // An override time zone always wins over the initial server time zone. For example,
            // with initial "A" and override "B" every consumer gets "B", and clearing the override
            // falls back to "A".
            if (OverrideTimeZone != null)
            {
                CurrentTimeZone = ConverterCache.GetConverter(OverrideTimeZone);
                timeZone = OverrideTimeZone;
            }
            else
            {
                CurrentTimeZone = ConverterCache.GetConverter(InitialServerTimeZone);
                timeZone = InitialServerTimeZone;
            }

            // The time zone ID, the service layer and the shared converter are updated before the
            // clock, so everything is switched over before the clock shows the new zone.
            TimeUtilities.CurrentTimeZoneID = timeZone;
            ServiceLayer.Instance.TimeZone = timeZone;
            TimeUtilities.CurrentTimeZone = CurrentTimeZone;
            Clock.SetTimeZone(CurrentTimeZone);
        }

        /// <summary>
        /// To display HR and nibp in patient list
        /// </summary>
        public bool DebugIcons { get; set; }

        /// <summary>
        /// To use automated scrolling in the patient list
        /// </summary>
        public bool UseAutomatedScrolling { get; set; }

        /// <summary>
        /// The interval in seconds to scroll to the next patient on the list
        /// </summary>
        public int AutomatedScrollingInterval { get; set; }

        private ObservableDictionary<string, string> _displayedLayouts;
        public ObservableDictionary<string, string> DisplayedLayouts {
            get {
                return _displayedLayouts;
            }
            set {
                _displayedLayouts = value;
                OnPropertyChanged("DisplayedLayouts");
            }
        }

        private List<RegulatedDeviceInfo> _regulatedDevicesInformation;

        /// <summary>
        /// Information about the regulated device such as its copyright, version, CE mark.
        /// </summary>
        public List<RegulatedDeviceInfo> RegulatedDevicesInformation {
            get {
                return _regulatedDevicesInformation;
            }
            set {
                _regulatedDevicesInformation = value;
                OnPropertyChanged("RegulatedDevicesInformation");
            }
        }        

        private bool _showCEMark;
        /// <summary>
        /// The CE mark for the current session
        /// </summary>
        public bool ShowCEMark {
            get {
                return _showCEMark;
            }
            set {
                _showCEMark = value;
                OnPropertyChanged("ShowCEMark");
            }
        }
        /// <summary>
        /// The icon is created once when the type is first used and is shared by every instance and
        /// binding.
        /// </summary>
        private static readonly BitmapSource _ErrorImageSource = Imaging.CreateBitmapSourceFromHIcon(
            SystemIcons.Error.Handle,
            Int32Rect.Empty,
            BitmapSizeOptions.FromEmptyOptions()
        );

        /// <summary>
        /// Simple method to provide appropriate icon for message box types, per MessageBox convention.
        /// </summary>
        public static BitmapSource GetSourceFromImage(MessageBoxImage image)
        {
            return ImageLookup.GetSystemIcon(image);
        }

        /// <summary>
        /// Error image icon to be bound to in the UI.
        /// </summary>
        public BitmapSource ErrorImageSource {
            get {
                return _ErrorImageSource;
            }
        }

        /// <summary>
        /// If the main window prevents timeout, so do the other windows
        /// </summary>
        public bool PreventHyperspaceTimeout()
        {

            // Application.Windows may only be read on the application's dispatcher thread. Windows
            // that are not WindowShell are ignored, and the first WindowShell that prevents
            // timeout ends the search.
            foreach (Window win in Windows)
            {
                WindowShell window = win as WindowShell;
                if (window != null)
                {
                    if (window.PreventHyperspaceTimeout())
                    {
                        return true;
                    }
                }
            }
            return false;
        }



        public void RefreshAll(bool isManualRefresh)
        {
            // Only WindowShell windows are refreshed, in the order of the Windows collection.
            // Other windows are left alone.
            foreach (Window win in Windows)
            {
                WindowShell window = win as WindowShell;
                if (window != null)
                {
                    window.Refresh(isManualRefresh);
                }
            }
        }

        public FileEventObject[] FileableEvents { get; set; }

        private List<View> _radarViews = new List<View>();
        public List<View> RadarViews {
            get {
                return _radarViews;
            }
            set {
                _radarViews = value;
                OnPropertyChanged("RadarViews");
            }
        }

        public void LoadRadarViews(List<string> views)
        {
            // This works on the App instance's list in place. Because the list is mutated instead
            // of replaced, no RadarViews change notification is raised. The views argument must
            // not be null.
            App.RadarViews.Clear();

            foreach (string viewString in views)
            {
                View view;
                // Strings that do not parse as a View are dropped silently. For example,
                // "Dashboard" and "bogus" give just Dashboard.
                if (MonitorUtilities.TryParseEnum<View>(viewString, out view))
                {
                    App.RadarViews.Add(view);
                }
            }
            // if no views specified, use Patient List only
            if (App.RadarViews.Count == 0)
            {
                App.RadarViews.Add(View.PatientList);
            }
        }

        /// <summary>
        /// Builds the error text for an exception
        /// </summary>
        public virtual string GetErrorTextFromException(Exception ex, string primaryExceptionStringFormat = "{0}", string internalExceptionFormat = "", bool forceStackTrace = false)
        {
            return string.Empty;
        }

        /// <summary>
        /// Method to update the UI
        /// </summary>
        public virtual void MonitorActive()
        {
        }


        /// <summary>
        /// Handles an exception thrown by the given caller and method
        /// </summary>
        public virtual void ThrowWrappedException(string caller, string methodName, Exception exceptionThrown)
        {
        }

        private string _environmentType;
        public string EnvironmentType
        {
            get
            {
                return _environmentType;
            }
            set
            {
                _environmentType = value;
                OnPropertyChanged("EnvironmentType");
            }
        }

        private string _environment;
        public string Environment
        {
            get
            {
                return _environment;
            }
            set
            {
                _environment = value;
                OnPropertyChanged("Environment");
            }
        }

        private string _serverVersionDisplayName;
        public string ServerVersionDisplayName
        {
            get
            {
                return _serverVersionDisplayName;
            }
            set
            {
                _serverVersionDisplayName = value;
                OnPropertyChanged("ServerVersionDisplayName");
            }
        }

        private string _departmentName;
        public string DepartmentName
        {
            get
            {
                return _departmentName;
            }
            set
            {
                _departmentName = value;
                OnPropertyChanged("DepartmentName");
            }
        }

        private string _userName;
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        private string _videoDisplayUserName;
        public string VideoDisplayUserName
        {
            get
            {
                return _videoDisplayUserName;
            }
            set
            {
                _videoDisplayUserName = value;
                OnPropertyChanged("VideoDisplayUserName");
            }
        }

        private string _UserPhoto;
        public string UserPhoto
        {
            get { return _UserPhoto; }
            set
            {
                _UserPhoto = value;
            }
        }

        private WorkStationPerformanceMode _performanceMode;
        public WorkStationPerformanceMode PerformanceMode
        {
            get
            {
                return _performanceMode;
            }
            set
            {
                _performanceMode = value;
            }
        }

        public bool RemoteRoomAlarmEnabled
        {
            get;
            set;
        }

        public string AlarmSoundName
        {
            get;
            set;
        }

        public int AlarmFrequencyInSeconds
        {
            get;
            set;
        }

        public string AlarmStartEvent
        {
            get;
            set;
        }

        public string AlarmEndEvent
        {
            get;
            set;
        }

        /// <summary>
        /// Start an audit session
        /// Method exists because it's more workable to error check here than to litter the codebase with the UID error checks
        /// </summary>
        public void StartAuditSession()
        {
            // UserID is checked when each call runs. A start and an end are only paired if UserID
            // stays non-empty between them.
            if (!String.IsNullOrEmpty(this.UserID))
            {
                AuditTrail.StartAuditSession();
            }
        }

        /// <summary>
        /// End an audit session
        /// </summary>
        public void EndAuditSession()
        {
            if (!String.IsNullOrEmpty(this.UserID))
            {
                AuditTrail.EndAuditSession();
            }
        }


        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        #region Members

        private void OnPropertyChanged(string changedProperty)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(changedProperty));
            }
        }
        #endregion
        #endregion

        public virtual void ToggleCaptureWindow()
        {

        }
        public virtual void ApplicationShutdown()
        {
            Shutdown();
        }
        public virtual void ShowMessageBoxAndShutdown(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, int timeout = 0)
        {
            // The base message box is modal and blocks until dismissed, so shutdown only starts
            // after the user has seen the message.
            ShowMessageBox(messageBoxText, caption, button, icon, timeout);
            ApplicationShutdown();
        }
        public virtual void OnWindowLoaded(Window window)
        {

        }

        protected void AddWindowToContext(WindowShell window)
        {
            // Windows added here contribute their contexts to AppContext and to ContextChanged.
            _contextManager.AddContextChild(window);
        }

        public ApplicationContext ConvertChildContextToContext(WindowContext context)
        {
            // Only these four exact values map across. Any other value maps to None.
            switch (context)
            {
                case WindowContext.IsInCriticalTask:
                    return ApplicationContext.IsInCriticalTask;
                case WindowContext.ApplicationIsActivelyMonitored:
                    return ApplicationContext.ApplicationIsActivelyMonitored;
                case WindowContext.MainWindowIsActive:
                    return ApplicationContext.MainWindowIsActive;
                case WindowContext.HasActiveVideo:
                    return ApplicationContext.HasActiveVideo;
                default:
                    return ApplicationContext.None;
            }
        }

        public WindowContext ConvertContextToChildContext(ApplicationContext context)
        {
            // This is the inverse of ConvertChildContextToContext and must stay in step with it
            // when a context value is added.
            switch (context)
            {
                case ApplicationContext.IsInCriticalTask:
                    return WindowContext.IsInCriticalTask;
                case ApplicationContext.ApplicationIsActivelyMonitored:
                    return WindowContext.ApplicationIsActivelyMonitored;
                case ApplicationContext.MainWindowIsActive:
                    return WindowContext.MainWindowIsActive;
                case ApplicationContext.HasActiveVideo:
                    return WindowContext.HasActiveVideo;
                default:
                    return WindowContext.None;
            }
        }

        /// <summary>
        /// The context for the application, which are the aggregate contexts of its subwindows
        /// </summary>
        public event Action<object, ApplicationContext, ApplicationContext> ContextChanged {
            // Handlers are stored by the context manager, not by this class, so they live as long
            // as the manager does.
            add {
                _contextManager.ContextChanged += value;
            }
            remove {
                _contextManager.ContextChanged -= value;
            }
        }
        public bool MatchesContext(ApplicationContext testingContext)
        {
            return _contextManager.MatchesContext(testingContext);
        }
        public ApplicationContext AppContext {
            get {
                // This is the aggregate of the registered windows' contexts, as kept by the
                // context manager.
                return _contextManager.Contexts;
            }
        }
        #endregion
    }
}
