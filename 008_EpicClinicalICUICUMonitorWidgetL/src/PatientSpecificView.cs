using System;
using System.Collections.Generic;
using System.Windows;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// A view that shows one patient at a time (the dashboard): it follows the active patient,
    /// hears monitor events while loaded, and tells its window about refreshes and warnings.
    /// What a view does for each step is its own; this class keeps the shared state.
    /// </summary>
    public class PatientSpecificView : LayoutView, System.ComponentModel.INotifyPropertyChanged
    {
        public static readonly DependencyProperty ViewBoxScaleProperty = DependencyProperty.Register("ViewBoxScale", typeof(double), typeof(PatientSpecificView), new PropertyMetadata(1.0, (d, e) => ((PatientSpecificView)d).OnViewBoxScaleChanged()));
        public static readonly DependencyProperty IsWidthScaledDownProperty = DependencyProperty.Register("IsWidthScaledDown", typeof(bool), typeof(PatientSpecificView), new PropertyMetadata(false, (d, e) => ((PatientSpecificView)d).OnIsWidthScaledDownChanged()));

        private string _mainWindowWarningText;

        public PatientSpecificView() : this(null)
        {
        }

        public PatientSpecificView(string screenIdentifier) : base(screenIdentifier)
        {
            PatientContext = new List<PatientContextEnum>();
        }

        /// <summary>
        /// Whether the view is loading, and whether the window shows it (Quiet loads do not).
        /// </summary>
        public enum RefreshingEnum
        {
            NotRefreshing,
            Quiet
        }

        private RefreshingEnum _refreshing;
        private string _overrideTimeZone;

        public RefreshingEnum Refreshing
        {
            get { return _refreshing; }
            set { _refreshing = value; Notify("Refreshing"); }
        }

        /// <summary>
        /// The zone the view's patient is in, when it is not the monitor's own (null for none).
        /// </summary>
        public string OverrideTimeZone
        {
            get { return _overrideTimeZone; }
            set { _overrideTimeZone = value; Notify("OverrideTimeZone"); }
        }

        /// <summary>
        /// The layout's refresh interval, its font size and themes, and the sidebar shown with it.
        /// </summary>
        public int RefreshInterval { get; set; }
        public bool UseLargerFontSize { get; set; }
        public string[] LayoutThemes { get; set; }
        public FrameworkElement SidebarControl { get; set; }

        /// <summary>
        /// The kinds of patient this view may show (bedside, next patient, none needed ...).
        /// </summary>
        public List<PatientContextEnum> PatientContext { get; private set; }

        public int DefaultLayoutIndex { get; set; }

        public WindowOrientation Orientation { get; set; }

        public bool IsLoaded { get; private set; }

        public double ViewBoxScale
        {
            get { return (double)GetValue(ViewBoxScaleProperty); }
            set { SetValue(ViewBoxScaleProperty, value); }
        }

        public bool IsWidthScaledDown
        {
            get { return (bool)GetValue(IsWidthScaledDownProperty); }
            set { SetValue(IsWidthScaledDownProperty, value); }
        }

        /// <summary>
        /// A warning the window shows over the view (empty for none).
        /// </summary>
        public string MainWindowWarningText
        {
            get { return _mainWindowWarningText; }
            set { _mainWindowWarningText = value; Notify("MainWindowWarningText"); }
        }

        public virtual bool AllowWindowToSwitchMonitorView { get { return true; } }
        public virtual bool AllowSwitchToDefaultViewWithinView { get { return false; } }
        public virtual bool IsOnDefaultView { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void Notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The view's data has arrived: the window stops showing the refresh.
        /// </summary>
        public void RefreshComplete()
        {
            Refreshing = RefreshingEnum.NotRefreshing;
        }

        public virtual void SwitchToDefaultView()
        {
        }

        /// <summary>
        /// Loading a view subscribes it to monitor events and to its patient's data.
        /// </summary>
        public virtual void LoadView(Dictionary<string, object> viewParams)
        {
            if (!IsLoaded)
            {
                NotificationManager.NewMonitorEvent += EventManager_NewMonitorEvent;
                IsLoaded = true;
            }
            UpdatePatientSubscriptions(ActivePatientManager.Instance.GetSnapshot()?.ActivePatient);
        }

        public virtual void UnloadView()
        {
            if (IsLoaded)
            {
                NotificationManager.NewMonitorEvent -= EventManager_NewMonitorEvent;
                IsLoaded = false;
            }
            CleanUpOnViewUnload();
        }

        /// <summary>
        /// The active patient changed: the view's subscriptions follow the patient.
        /// </summary>
        public virtual void UpdateActivePatient()
        {
        }

        /// <summary>
        /// Subscribes this view's screen to a patient's events on the server (null: to none).
        /// </summary>
        public void UpdatePatientSubscriptions(PatientIdentification patient)
        {
            PatientIdentification[] patients = patient == null ? new PatientIdentification[0] : new[] { patient };
            NotificationManager.UpdatePatientSubscriptions(_screenIdentifier, GetSubscriptionSource(), new PatientSubscription(patients, PatientContext));
        }

        protected virtual SubscriptionSource GetSubscriptionSource()
        {
            return SubscriptionSource.PatientSpecificView;
        }

        public virtual void HandleMonitorActivity(string monitorActivityMessage)
        {
            ResetInactivityTimer();
        }

        /// <summary>
        /// Activity on the view holds off the monitor's idle actions (screen saver, lock).
        /// </summary>
        public void ResetInactivityTimer()
        {
            InactivityTimerReset?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The window restarts its idle countdown.
        /// </summary>
        public event EventHandler InactivityTimerReset;

        public virtual void EnsureState()
        {
        }

        public virtual void ScreenLock(bool locked)
        {
        }

        public virtual void LoggedOut()
        {
        }

        public virtual void ThemeChange(ResourceDictionary rd)
        {
        }

        /// <summary>
        /// Refreshes the view's data; true when a new refresh started.
        /// </summary>
        public virtual bool RefreshView(bool isManualRefresh)
        {
            return IsLoaded;
        }

        public virtual void AuditTrailView()
        {
        }

        public virtual void EventManager_NewMonitorEvent(object sender, MonitorEvent ev)
        {
        }

        protected virtual void OnIsWidthScaledDownChanged()
        {
        }

        protected virtual void OnViewBoxScaleChanged()
        {
        }
    }
}
