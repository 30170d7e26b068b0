/*
 * A WPF toolbar control that shows the monitor's view, theme, sidebar, refresh, logout, lock,
 * annotation, capture, font-size and GC buttons and raises events for the host to act on. The host
 * calls SetContextManager, Initialize, SelectViews and SwitchView to set it up.
 * UpdateButtonVisibility then recomputes which buttons show, from AppShell.App settings and the
 * ThemeCount, CurrentView and _showClock state. A theme click made while the window context
 * matches Theme is held back and replayed from the ContextChanged handler once that context ends.
 * The file also declares the event argument classes and a MonitorUser whose department comes from
 * the application.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.Properties;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using DorroRio.Context;
using ICUM = Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls {

    /// <summary>
    /// Routed-event arguments carrying the target view, matching the ChangeToViewHandler signature
    /// used by ChangeToViewEvent.
    /// </summary>
    public class ViewRoutedEventArgs : RoutedEventArgs {
        public View NewView { get; set; }

        public ViewRoutedEventArgs(RoutedEvent routedEvent, object source, View newView) : base(routedEvent, source) {
            this.NewView = newView;
        }
    }

    /// <summary>
    /// Plain event arguments raised through ViewChange when a view button is clicked, before the
    /// toolbar updates its own checked state.
    /// </summary>
    public class ViewChangeEventArgs : EventArgs {
        public View NewView { get; set; }

        public ViewChangeEventArgs(View newView) {
            this.NewView = newView;
        }
    }

    /// <summary>
    /// Show carries the sidebar toggle's checked state at the moment it was clicked.
    /// </summary>
    public class SidebarDisplayEventArgs : EventArgs {
        public bool Show { get; set; }

        public SidebarDisplayEventArgs(bool show) {
            this.Show = show;
        }
    }

    public partial class MonitorToolbar : UserControl, INotifyPropertyChanged {

        /// <summary>
        /// Source of the ContextChanged notifications that drive the deferred theme change; it
        /// stays null until SetContextManager is called.
        /// </summary>
        protected ContextManager<WindowContext, WindowShell, LayoutViewContext, LayoutView> _contextManager = null;
        /// <summary>
        /// Unsubscribes from the previous manager before storing the new one, so swapping managers
        /// leaves one subscription and passing null detaches. btnTheme_Click reads the manager
        /// without a null check, so theme clicks need a manager set first.
        /// </summary>
        public void SetContextManager(ContextManager<WindowContext, WindowShell, LayoutViewContext, LayoutView> manager) {
            if (this._contextManager != null) {
                _contextManager.ContextChanged -= new Action<object, WindowContext, WindowContext>(this.MainWindow_ContextChanged);
            }
            this._contextManager = manager;
            if (this._contextManager != null) {
                _contextManager.ContextChanged += new Action<object, WindowContext, WindowContext>(this.MainWindow_ContextChanged);
            }
        }

        #region Events

        public delegate void ViewChangeEventHandler(object sender, ViewChangeEventArgs args);
        public event ViewChangeEventHandler ViewChange;

        public event EventHandler ThemeChange;

        public delegate void SidebarDisplayEventHandler(object sender, SidebarDisplayEventArgs args);
        public event SidebarDisplayEventHandler SidebarDisplay;

        public delegate void RefreshButtonHandler(object sender, RoutedEventArgs args);
        public event RefreshButtonHandler Refresh;

        public event EventHandler LogoutMonitor;
        public event EventHandler LockMonitor;

        /// <summary>
        /// Reads and writes the title text block directly, with no change notification.
        /// </summary>
        public string ToolBarTitle {
            get {
                return this.tbTitle.Text;
            }

            set {
                this.tbTitle.Text = value;
            }
        }

        /// <summary>
        /// Set by SwitchView; UpdateButtonVisibility shows the font-size button only while this is
        /// Dashboard.
        /// </summary>
        public View CurrentView { get; set; }

        /// <summary>
        /// Pass-through to the refresh control; the constructor starts it at 0.
        /// </summary>
        public int Refreshing {
            get {
                return this.ctlRefresh.Refreshing;
            }

            set {
                this.ctlRefresh.Refreshing = value;
            }
        }

        public double RefreshingPercentage {
            get {
                return this.ctlRefresh.RefreshingPercentage;
            }

            set {
                this.ctlRefresh.RefreshingPercentage = value;
            }
        }

        /// <summary>
        /// The setter recomputes button visibility. The theme button shows only when this is above
        /// 1, so the constructor's 0 hides it.
        /// </summary>
        private int _themeCount;
        public int ThemeCount {
            get {
                return this._themeCount;
            }

            set {
                this._themeCount = value;
                this.UpdateButtonVisibility();
            }
        }

        public ToggleButton SidebarButton {
            get {
                return this.btnSidebar;
            }
        }

        MonitorFontSize _currFontSize;
        /// <summary>
        /// The setter only stores the value and recomputes visibility; the dashboard font logic
        /// reads AppShell.App.CurrentFontSize, not this field.
        /// </summary>
        public MonitorFontSize CurrFontSize {
            get {
                return this._currFontSize;
            }

            set {
                this._currFontSize = value;
                this.UpdateButtonVisibility();
            }
        }

        #endregion

        public delegate void ChangeToViewHandler(object sender, ViewRoutedEventArgs args);

        /// <summary>
        /// Bubbling routed event: raised on the toolbar or a child, it travels up to ancestors. The
        /// add and remove accessors store handlers through AddHandler and RemoveHandler, not in a
        /// delegate field.
        /// </summary>
        public static readonly RoutedEvent ChangeToViewEvent = EventManager.RegisterRoutedEvent("ChangeToView", RoutingStrategy.Bubble, typeof(ChangeToViewHandler), typeof(MonitorToolbar));
        public event ChangeToViewHandler ChangeToView {
            add { AddHandler(ChangeToViewEvent, value); }
            remove { RemoveHandler(ChangeToViewEvent, value); }
        }

        /// <summary>
        /// False until SelectViews sets it, which happens when no dashboard is available and
        /// HideClock is off. Initialize clears it when HideClock is on.
        /// </summary>
        private bool _showClock;

        public string ScreenIdentifier { get; set; }

        private AnnotationViewModel _annotationViewModel;
        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old model to the new one, so
        /// the toolbar follows only the current model, then raises its own PropertyChanged.
        /// </summary>
        public AnnotationViewModel AnnotationViewModel {
            get {
                return this._annotationViewModel;
            }
            set {
                if (this._annotationViewModel != null) {
                    this._annotationViewModel.PropertyChanged -= this.AnnotationViewModelPropertyChanged;
                }

                this._annotationViewModel = value;

                if (this._annotationViewModel != null) {
                    this._annotationViewModel.PropertyChanged += this.AnnotationViewModelPropertyChanged;
                }

                this.Notify("AnnotationViewModel");
            }
        }

        /// <summary>
        /// Both assignments touch named child controls, so they come after InitializeComponent. The
        /// ThemeCount setter runs UpdateButtonVisibility, which reads AppShell.App, so the app
        /// object must exist when the toolbar is built.
        /// </summary>
        public MonitorToolbar() {
            this.InitializeComponent();

            this.Refreshing = 0;
            this.ThemeCount = 0;
        }

        /// <summary>
        /// ScreenIdentifier is copied into the new AnnotationViewModel here, so the host sets it
        /// before calling this. Assigning through the property hooks the model's PropertyChanged.
        /// </summary>
        public void Initialize() {
            // Initalize buttons based on resource file

            this.tbPatientList.Text = Properties.Resources.ViewPatientListText;
            this.tbWatchList.Text = Properties.Resources.ViewPatientWatchListText;
            this.tbUnitMap.Text = Properties.Resources.ViewUnitMapText;
            this.tbDashboard.Text = Properties.Resources.ViewPatientDashboardText;
            this.tbTheme.Text = Properties.Resources.ChangeThemeText;
            this.tbLogout.Text = Properties.Resources.LogoutButtonText;
            this.tbLock.Text = Properties.Resources.LockScreenButtonText;
            this.tbGC.Text = Properties.Resources.GCCollectText;

            // Playback mode gets the playback label; every other capture mode gets the recording
            // label.
            this.tbCaptureWindow.Text = (AppShell.App.CaptureMode == CaptureModeType.Playback) ? Properties.Resources.PlaybackWindow : Properties.Resources.RecordingWindow;

            this.AnnotationViewModel = new AnnotationViewModel();
            this.AnnotationViewModel.ScreenIdentifier = this.ScreenIdentifier;

            // With annotations allowed, the model starts with its toolbar hidden; if the model
            // reports that change, AnnotationViewModelPropertyChanged unchecks the toggle.
            if (!AppShell.App.AllowAnnotations) {
                this.btnAnnotationToggle.Visibility = Visibility.Collapsed;
            }
            else {
                this.AnnotationViewModel.IsToolbarVisible = false;
            }

            // Collapses the clock at once and clears the flag; SelectViews will not set it again
            // while HideClock stays true.
            if (AppShell.App.HideClock) {
                this.brdClock.Visibility = Visibility.Collapsed;
                this.brdClockSeparator.Visibility = Visibility.Collapsed;

                this._showClock = false;
            }

            // The GC button is made visible only here; nothing in this class collapses it again.
            if (AppShell.App.GCCollect) {
                this.btnGC.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// True while a theme click waits for the window to leave the Theme context.
        /// </summary>
        private bool _tryThemeChange = false;
        /// <summary>
        /// Runs on every context change. When a click is pending and the context no longer matches
        /// Theme, it clears the flag and replays the click with null arguments. Example: a click
        /// during Theme only sets the flag; a later change out of Theme then raises ThemeChange(-1,
        /// null).
        /// </summary>
        private void MainWindow_ContextChanged(object sender, WindowContext removedContexts, WindowContext addedContexts) {
            if (this._tryThemeChange) {
                if (!this._contextManager.MatchesContext(WindowContext.Theme)) {
                    this._tryThemeChange = false;
                    this.btnTheme_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Checks exactly the one view button matching the view, or none for any other value, then
        /// records the view and recomputes visibility so the font-size button follows it. It raises
        /// no ViewChange, so the host can call it to sync the toolbar.
        /// </summary>
        public void SwitchView(View view) {
            switch (view) {
                case View.Patient:
                    this.btnPatientList.IsChecked = true;
                    this.btnWatchList.IsChecked = false;
                    this.btnUnitMap.IsChecked = false;
                    this.btnDashboard.IsChecked = false;
                    break;
                case View.Watchlist:
                    this.btnPatientList.IsChecked = false;
                    this.btnWatchList.IsChecked = true;
                    this.btnUnitMap.IsChecked = false;
                    this.btnDashboard.IsChecked = false;
                    break;
                case View.UnitMap:
                    this.btnPatientList.IsChecked = false;
                    this.btnWatchList.IsChecked = false;
                    this.btnUnitMap.IsChecked = true;
                    this.btnDashboard.IsChecked = false;
                    break;
                case View.Dashboard:
                    this.btnPatientList.IsChecked = false;
                    this.btnWatchList.IsChecked = false;
                    this.btnUnitMap.IsChecked = false;
                    this.btnDashboard.IsChecked = true;
                    break;
                default:
                    this.btnPatientList.IsChecked = false;
                    this.btnWatchList.IsChecked = false;
                    this.btnUnitMap.IsChecked = false;
                    this.btnDashboard.IsChecked = false;
                    break;
            }

            this.CurrentView = view;
            this.UpdateButtonVisibility();
        }

        /// <summary>
        /// Called from the ThemeCount and CurrFontSize setters and from SwitchView; every decision
        /// rereads AppShell.App, so it picks up current settings each time.
        /// </summary>
        private void UpdateButtonVisibility() {
            if (AppShell.App.CaptureMode == CaptureModeType.Disabled) {
                this.btnCaptureUtility.Visibility = Visibility.Collapsed;
            }
            else {
                this.btnCaptureUtility.Visibility = Visibility.Visible;
            }

            // Hide logout/lock buttons when login is handled externally
            if (AppShell.App.LoginMode == LoginMechanism.Internal && AppShell.App.State == ApplicationState.ClientRuntime) {
                this.btnLogout.Visibility = Visibility.Visible;
                this.btnLock.Visibility = Visibility.Collapsed;
            }
            else {
                this.btnLogout.Visibility = Visibility.Collapsed;
                try {
                    if ((bool)Application.Current.Properties["LockScreen"] == true)
                        this.btnLock.Visibility = Visibility.Visible;
                    else
                        this.btnLock.Visibility = Visibility.Collapsed;
                }
                catch { // just in case App.Current.Properties doesn't have the given key
                    this.btnLock.Visibility = Visibility.Collapsed;
                }
            }

            // Example: ThemeCount 1 hides the theme button, 2 shows it.
            if (this._themeCount <= 1) {
                this.btnTheme.Visibility = Visibility.Collapsed;
            }
            else {
                this.btnTheme.Visibility = Visibility.Visible;
            }

            // Only ever makes the clock visible; hiding it is left to Initialize.
            if (this._showClock) {
                this.brdClock.Visibility = Visibility.Visible;
                this.brdClockSeparator.Visibility = Visibility.Visible;
            }

            // On the dashboard, keeps BigFontSize in step with the app's font size: default gives
            // false, any other size gives true.
            if (this.CurrentView == View.Dashboard) {
                this.btnChangeFontSize.Visibility = Visibility.Visible;

                if (AppShell.App.CurrentFontSize == MonitorFontSize.DefaultFontSize) {
                    AppShell.App.BigFontSize = false;
                }
                else {
                    AppShell.App.BigFontSize = true;
                }
            }
            else {
                this.btnChangeFontSize.Visibility = Visibility.Collapsed;
            }

            // Notification Center
            if (this.ShouldHideNotificationCenter()) {
                this._notificationCenter.Visibility = Visibility.Collapsed;
            }
            else {
                this._notificationCenter.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hidden exactly when remote monitoring is not allowed.
        /// </summary>
        private bool ShouldHideNotificationCenter() {
            if (!AppShell.App.AllowRemoteMonitor) {
                return true;
            }

            return false;
        }

        public void UpdateSidebarButton(bool visible) {
            if (visible == false) {
                this.HideSidebarButton();
            }
            else {
                this.ShowSidebarButton();
            }
        }

        public void ExternalRefresh() {
            this.ctlRefresh.ExternalRefresh();
        }

        /// <summary>
        /// Collapses all four view buttons, then shows those named in views; the dashboard button
        /// follows its own rule below. Logout here depends on login mode alone, while
        /// UpdateButtonVisibility also requires client runtime. A null array returns after
        /// collapsing, leaving the clock flag and separator unchanged.
        /// </summary>
        public void SelectViews(View[] views) {
            // Hide all views
            this.btnPatientList.Visibility = Visibility.Collapsed;
            this.btnWatchList.Visibility = Visibility.Collapsed;
            this.btnUnitMap.Visibility = Visibility.Collapsed;
            this.btnDashboard.Visibility = Visibility.Collapsed;

            // Show logout button, because it does not have other widget as a group
            if (AppShell.App.LoginMode == LoginMechanism.Internal) {
                this.btnLogout.Visibility = Visibility.Visible;
            }
            else {
                this.btnLogout.Visibility = Visibility.Collapsed;
            }

            if (views == null) {
                return;
            }

            bool isDashboardSelected = false;

            // Show all associated buttons
            foreach (View view in views) {
                switch (view) {
                    case View.Patient:
                        this.btnPatientList.Visibility = Visibility.Visible;
                        break;
                    case View.Watchlist:
                        this.btnWatchList.Visibility = Visibility.Visible;
                        break;
                    case View.UnitMap:
                        this.btnUnitMap.Visibility = Visibility.Visible;
                        break;
                    case View.Dashboard:
                        isDashboardSelected = true;
                        break;
                }
            }

            // Example: views {Patient, Dashboard} marks the dashboard as selected, and
            // availability stays false, so the clock flag is set unless HideClock is on. Views
            // {Patient}, with Dashboard in AvailableViews, sets availability true and leaves the
            // clock off.
            bool isDashboardAvailable = false;

            // If Dashboard is not among the given views, check whether it is available at all
            if (!isDashboardSelected) {
                foreach (View view in AppShell.App.AvailableViews) {
                    if (view == View.Dashboard) {
                        isDashboardAvailable = true;
                    }
                }
            }
            else {
                // For a patient 1st application, we don't want to automatically switch when a patient is opened
                if (!AppShell.App.ShouldSwitchToDashboardWhenPatientOpened(ICUM.MonitorPatientChangeSource.None)) {
                    this.btnDashboard.Visibility = Visibility.Visible;
                }
            }

            // Show clock if there is other layout besides Dashboard
            if (!isDashboardAvailable && !AppShell.App.HideClock) {
                this._showClock = true;
            }

            // The separator shows whenever at least one view button is visible.
            if (this.btnPatientList.Visibility == Visibility.Collapsed &&
                this.btnWatchList.Visibility == Visibility.Collapsed &&
                this.btnUnitMap.Visibility == Visibility.Collapsed &&
                this.btnDashboard.Visibility == Visibility.Collapsed) {
                this.brdSeparator.Visibility = Visibility.Collapsed;
            }
            else {
                this.brdSeparator.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// This method and ShowSidebarButton each leave exactly one of the sidebar and About
        /// buttons visible.
        /// </summary>
        public void HideSidebarButton() {
            this.btnSidebar.Visibility = Visibility.Collapsed;
            this.btnAboutMonitor.Visibility = Visibility.Visible;
        }

        public void ShowSidebarButton() {
            this.btnAboutMonitor.Visibility = Visibility.Collapsed;
            this.btnSidebar.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Reacts only to IsToolbarVisible turning false, by unchecking the toggle; turning true
        /// changes nothing here. The cast assumes the sender is an AnnotationViewModel.
        /// </summary>
        private void AnnotationViewModelPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "IsToolbarVisible") {
                AnnotationViewModel viewModel = sender as AnnotationViewModel;

                if (!viewModel.IsToolbarVisible) {
                    this.btnAnnotationToggle.IsChecked = false;
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// Inside the Theme context the click is deferred by setting the flag. Otherwise
        /// ThemeChange is raised with a boxed -1 as sender and the given arguments, which are null
        /// when replayed.
        /// </summary>
        private void btnTheme_Click(object sender, EventArgs e) {
            if (this._contextManager.MatchesContext(WindowContext.Theme)) {
                this._tryThemeChange = true;
            }
            else {
                this.ThemeChange?.Invoke(-1, e);
            }
        }

        private void ctlRefresh_Click(object sender, RoutedEventArgs e) {
            if (this.Refresh != null) {
                this.Refresh(sender, e);
            }
        }

        /// <summary>
        /// Forwards the toggle's checked state after the click, and only when a handler is
        /// attached.
        /// </summary>
        private void btnSidebar_Click(object sender, RoutedEventArgs e) {
            ToggleButton tb = sender as ToggleButton;

            if (tb != null && this.SidebarDisplay != null) {
                this.SidebarDisplay(this, new SidebarDisplayEventArgs(tb.IsChecked.Value));
            }
        }

        private void btnAboutMonitor_Click(object sender, RoutedEventArgs e) {
            this.AboutMonitorPopup.Open();
        }

        /// <summary>
        /// ViewChange is raised before SwitchView, so its handlers run while CurrentView still
        /// holds the previous view. The other three view buttons follow the same order.
        /// </summary>
        private void btnWatchList_Clicked(object sender, RoutedEventArgs e) {
            if (this.ViewChange != null) {
                this.ViewChange(this, new ViewChangeEventArgs(View.Watchlist));
            }

            this.SwitchView(View.Watchlist);
        }

        private void btnPatientList_Clicked(object sender, RoutedEventArgs e) {
            if (this.ViewChange != null) {
                this.ViewChange(this, new ViewChangeEventArgs(View.Patient));
            }

            this.SwitchView(View.Patient);
        }

        private void btnUnitMap_Clicked(object sender, RoutedEventArgs e) {
            if (this.ViewChange != null) {
                this.ViewChange(this, new ViewChangeEventArgs(View.UnitMap));
            }

            this.SwitchView(View.UnitMap);
        }

        private void btnDashboard_Clicked(object sender, RoutedEventArgs e) {
            if (this.ViewChange != null) {
                this.ViewChange(this, new ViewChangeEventArgs(View.Dashboard));
            }

            this.SwitchView(View.Dashboard);
        }

        /// <summary>
        /// Logout and lock only forward the click to the host's handlers; the toolbar changes no
        /// state itself.
        /// </summary>
        private void btnLogout_Click(object sender, RoutedEventArgs e) {
            if (this.LogoutMonitor != null) {
                this.LogoutMonitor(sender, e);
            }
        }

        private void btnLock_Click(object sender, RoutedEventArgs e) {
            if (this.LockMonitor != null) {
                this.LockMonitor(sender, e);
            }
        }

        /// <summary>
        /// When the annotation toolbar is visible, the model is cleared. Otherwise defaults are
        /// applied, the toolbar is shown and moved to a corner. Unchecking the toggle on hide is
        /// left to the PropertyChanged handler.
        /// </summary>
        private void btnAnnotationToggle_Click(object sender, RoutedEventArgs e) {
            if (this.AnnotationViewModel == null) {
                return;
            }

            if (this.AnnotationViewModel.IsToolbarVisible) {
                this.AnnotationViewModel.Clear(false);
            }
            else {
                this.AnnotationViewModel.SetAnnotatingDefaults();
                this.AnnotationViewModel.IsToolbarVisible = true;
                this.AnnotationViewModel.MoveToCorner(false, true);
            }
        }

        /// <summary>
        /// Collects, waits for finalizers, then collects again so objects released by finalizers
        /// are reclaimed too.
        /// </summary>
        private void btnGC_Click(object sender, RoutedEventArgs e) {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Default becomes large, and any other size becomes default. Pages learn of the change
        /// through a ChangeFontSize event carrying empty patient identifiers and an empty string.
        /// </summary>
        private void btnChangeFontSize_Click(object sender, RoutedEventArgs e) {
            // Toggle the font size
            if (AppShell.App.CurrentFontSize == MonitorFontSize.DefaultFontSize) {
                AppShell.App.CurrentFontSize = MonitorFontSize.LargeFontSize;
                AppShell.App.BigFontSize = true;
            }
            else {
                AppShell.App.CurrentFontSize = MonitorFontSize.DefaultFontSize;
                AppShell.App.BigFontSize = false;
            }

            // Notify pages of the font size change
            ICUM.NotificationManager.FireEvent(new ICUM.MonitorEvent(ICUM.MonitorEventTypes.ChangeFontSize, new PatientIdentification("", "", ""), string.Empty));
        }

        /// <summary>
        /// Null check on the popup before closing it.
        /// </summary>
        public void CloseEpicLogoPopup() {
            if (this.AboutMonitorPopup != null) {
                this.AboutMonitorPopup.ClosePopup();
            }
        }

        #endregion

        #region InotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; the AnnotationViewModel setter
        /// uses it.
        /// </summary>
        protected void Notify(string propName) {
            if (this.PropertyChanged != null) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        #endregion

        /// <summary>
        /// The capture button is shown unless capture mode is Disabled.
        /// </summary>
        private void btnCaptureUtility_Click(object sender, RoutedEventArgs e) {
            AppShell.App.ToggleCaptureWindow();
        }
    }

    /// <summary>
    /// Department is read from the application on every access rather than stored with the user.
    /// </summary>
    public class MonitorUser : User {
        public MonitorUser(string internalId, string displayName) : base(internalId, displayName) { }

        public override string Department => AppShell.App.DepartmentID;
    }
}
