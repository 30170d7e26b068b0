using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using static Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.AppShell;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView {
	public partial class MonitorShell : PatientSpecificView, ISpecifyContexts<LayoutViewContext, WidgetContext>, ISpecifyContexts<LayoutViewContext>  {
		#region "Fields"

		private const int _animationMilliseconds = 1000;
		private PatientDataManager _patientDataManager;
		private Layout _layout;
		private ScreenSaver _screensaver;
		private LayoutListViewModel _layoutListViewModel;
		private LayoutList _layoutList;
		private Dictionary<MonitorEventTypes, object> _ActionsOnLayoutChange;
		private string _expectedDashboardOriginalID;
		//A boolean flag to remember if we've logged auditing information.
		private bool _auditTrail = false;

		private string _spotlightWidgetID;
		private Dictionary<string, string> _spotlightWidgetParams;

		private bool _IsEmptyLayout = true;

		#endregion "Fields"

		#region "Properties"

		private LoadDashboardLayoutResponse _CurrentLayout;
		private bool _screenUnlocking;
		private string OriginalLayoutID { get; set; }
		private string CurrentLayoutID { get; set; }

		public override bool AllowWindowToSwitchMonitorView {
			get {
				return !MatchesContext(LayoutViewContext.ICUNoLayout);
			}
		}
		public override bool AllowSwitchToDefaultViewWithinView {
			get {
				return true;
			}
		}
		public override void SwitchToDefaultView() {
			LayoutInfoManager.Instance.CheckOverridesForAvailableLayouts(ActivePatientManager.Instance.GetSnapshot());
			BeginLayoutChange(string.Empty);
		}
		private const int DefaultScreensaverInterval = 5;

		//ContextHandling
		protected ContextManager<LayoutViewContext, MonitorShell, WidgetContext, Widget> _contextManager;
		#endregion

		private bool _isOnDefaultView = false;
		public override bool IsOnDefaultView {
			get {
				return _isOnDefaultView;
			}
			set {
				_isOnDefaultView = value;
				Notify("IsOnDefaultView");
			}
		}

		#region "Methods"

		#region "Layout Lifecycle"

		public MonitorShell(string screenIdentifier, int defaultLayoutIndex) : base(screenIdentifier) {

			_screenIdentifier = screenIdentifier;
			DefaultLayoutIndex = defaultLayoutIndex;

			InitializeComponent();

			_auditTrail = false;
			PatientContext.Add(Services.PatientContextEnum.NotRequired);
			if (App.IsBedsideMonitor) {
				PatientContext.Add(Services.PatientContextEnum.Bedside);
			}
			if (ServiceLayer.Instance.InitializationInfo.PatientLookupMethod == PatientLookupMethod.Next) {
				TimeoutDataManager.Instance.IsFlightboard = true;
				PatientContext.Add(Services.PatientContextEnum.NextPatientProcedureCloser);
			}
			_spotlightWidgetParams = new Dictionary<string, string>();
			_screensaver = new ScreenSaver(DefaultScreensaverInterval);

		}

		private void DisplayNewLayout() {

			if (_CurrentLayout == null) {
				return;
			}

			//Don't display the Layout if the access to the patient is restricted
			if (PatientBTGRestricted() || PatientRestrictedAccessRestricted() || PatientIsNotLicensed()) {
				ShowMonitorContent();
				return;
			}

			//Destroy the old visual.  Only refresh the existing layout when there is no new visual to display
			DestroyCurrentLayout();

			//Determine the layout type - layout types are case insensitive.
			if (ServiceLayer.Instance.LayoutType.ToLower() == "resize") {
				//ResizeLayout does not support spotlight
				_layout = new ResizeLayout(_CurrentLayout, _screenIdentifier, _contextManager);
			}
			else {
				// When a layout is flagged to launch in spotlight and no widget was requested, the
				// first widget is used. A layout with no widgets gets no spotlight.
				if (_CurrentLayout.LaunchInSpotlight && (_CurrentLayout.Widgets.Length != 0 && string.IsNullOrEmpty(_spotlightWidgetID))) {
					//Default to the first widget if LaunchInSpotlight flag is checked
					_spotlightWidgetID = _CurrentLayout.Widgets[0].HgmID;
				}
				_layout = new ColumnLayout(_CurrentLayout, _screenIdentifier, _spotlightWidgetID, _spotlightWidgetParams, Orientation, _contextManager);
				//Reset values that.  This function is not being called from anywhere for ColumnLayout only and needs reset every time.
				ResetLaunchSpotlightParams();
			}


			_layout.IsWidthScaledDown = IsWidthScaledDown;
			_layout.ViewBoxScale = ViewBoxScale;

			_layout.Refreshed += Layout_Refreshed;
			_layout.BeginRefresh += new EventHandler(Layout_BeginRefresh);

			MainWindowWarningText = GetPatientWarningMessage();

			//Destroy the patient data manager
			if (_patientDataManager != null) {
				_patientDataManager.AllDataLoaded -= _patientDataManager_AllDataLoaded;
				_patientDataManager.Destroy();
			}
			
			// The data manager gets header and footer widgets as well as body widgets, so all of
			// them receive patient data.
			List<Widget> widgets = new List<Widget>(_layout.BodyWidgets);
			if (_layout.HeaderWidget != null) {
				widgets.Add(_layout.HeaderWidget);
			}

			if (_layout.FooterWidget != null) {
				widgets.Add(_layout.FooterWidget);
			}

			_patientDataManager = new PatientDataManager(widgets, _screenIdentifier);
			_patientDataManager.AllDataLoaded += _patientDataManager_AllDataLoaded;

			_layout.PDM = _patientDataManager;

			SetActiveWorkflowRequest activeWorkflowRequest = new SetActiveWorkflowRequest();
			activeWorkflowRequest.ID = _screenIdentifier;
			activeWorkflowRequest.Workflow = "Patient Load";
			activeWorkflowRequest.RTTDescriptor = "ICU_OPEN_PATIENT_DASHBOARD";
			// The trailing "1" marks this log entry as a load; Refresh logs the same descriptor
			// with "2".
			activeWorkflowRequest.RTTAdditionalInformation = new[] { _CurrentLayout.LayoutID, "1" };
			WorkflowLogging.SetActiveWorkflow(activeWorkflowRequest);

			//Patient dependant widgets are loaded here, Non-patient dependant widgets are loaded during patientLayout construction
			if (ActivePatientManager.Instance.GetSnapshot().HasAdmittedPatient) {
				_patientDataManager.Run(false);
			}
			ShowMonitorContent();
			RefreshComplete();
			_screensaver.Stop();
			AuditTrailView();
		}

		private void BeginLayoutChange(string newlayout) {
			BeginLayoutChange(newlayout, null);
		}

		private void BeginLayoutChange(string newlayout, Dictionary<MonitorEventTypes, object> afterLayoutChangeActions) {
			ResetInactivityTimer();	
			//If the patient is blank or deceased, don't display a layout
			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			// A blank or unadmitted patient ends the change here: data stops and a notice is
			// shown. No layout request is sent.
			if (!snapshot.HasAdmittedPatient) {
				HandlePatientIfNotAdmitted(snapshot);
				return;
			}
			
			bool viewOverridesEnabled = IsViewOverridesEnabled();

			// In logged-out mode the configured logged-out view replaces any requested layout, and
			// overrides are turned off. If that mode is not allowed, nothing is loaded at all.
			if (App.State == ApplicationState.LoggedOut && App.AllowLoggedOutView) {
				newlayout = ServiceLayer.Instance.InitializationInfo.LoggedOutView;
				viewOverridesEnabled = false;
			}else if(App.State == ApplicationState.LoggedOut) {
				return;	
			}

			Refreshing = PatientSpecificView.RefreshingEnum.Quiet;

			// The actions are kept until the matching NewLayout response arrives. NewLayout runs
			// them after the new layout exists and then clears them.
			_ActionsOnLayoutChange = afterLayoutChangeActions;

			//Get the dashboard number
			if (String.IsNullOrEmpty(newlayout)) {
				 newlayout = LayoutInfoManager.Instance.GetDefaultViewIDByIndex(DefaultLayoutIndex);
			}

			// This throws if neither a requested nor a default layout exists.
			if (String.IsNullOrEmpty(newlayout)) {
				throw new Exception("No valid layout found.");
			}

			RaiseEvent(new RoutedEventArgs(LayoutView.ContentChangingEvent));

			//Load the dashboard
			LayoutInfoManager.Instance.LoadLayout(new LoadLayoutArgs { 
				ScreenIdentifier = _screenIdentifier, LayoutID = newlayout, DefaultLayoutIndex = DefaultLayoutIndex, AllowViewOverrides = viewOverridesEnabled
			});
			// Set after LoadLayout is called. NewLayout compares each response's original ID
			// against this value.
			_expectedDashboardOriginalID = newlayout;

			//Adjust other UI in response to a new layout and/or new patient selection
			EnsureLayoutState();
		}

		private void PerformEndLayoutChangeActions(Dictionary<MonitorEventTypes, object> actions) {
			if (actions == null) {
				return;
			}

			foreach (KeyValuePair<MonitorEventTypes, object> kvp in actions) {
				switch (kvp.Key) {
					//This action type adds the patient before and the scripted event after the newly scripted layout is created.
					case MonitorEventTypes.NewPatientBTGOverride:
						List<MonitorEvent> overrideActions = kvp.Value as List<MonitorEvent>;
						if (overrideActions != null) {
							foreach (MonitorEvent action in overrideActions) {
								_layout.HandleEvent(action);
							}
						}
						break;
				}
			}
		}

		public override void UpdateActivePatient() {
			base.UpdateActivePatient();
			//Update MonitorShell specific things.
			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			PatientIdentification newPat = snapshot.ActivePatient;

			if (_layoutList != null) {
				_layoutList.SelectPatient(newPat);
				//Add patient to list of recent patients if it is not displaying bedside.  Not for Login by room either...
				if (snapshot.HasPatient && !App.IsBedsideMonitor && !PatientRestrictedAccessRestricted()) {
					LayoutListViewModel.AddRecentPatient(newPat);
				}
			}

			UpdatePatientSubscriptions(newPat);

			// If nothing is on screen, the last original layout is requested again. Otherwise only
			// an override check runs, and that check starts a layout change if an override
			// applies.
			if (_IsEmptyLayout) {
				BeginLayoutChange(OriginalLayoutID);
			}
			else if(App.State != ApplicationState.LoggedOut && IsViewOverridesEnabled()) {
				//Verify that this patient doesn't have overrides.  This will initiate a change to those overrides if they exist.
				LayoutInfoManager.Instance.CheckOverridesForActiveLayout(_screenIdentifier, snapshot);
			}
		}

		void ActivePatientManager_BeforePatientSwitch() {
			// The audit flag is reset before the switch, so the next patient's first view is
			// audited again.
			clearAuditTrailState();
			// Passing null marks the view as empty without a fade. After that, UpdateActivePatient
			// and EnsurePatientState reload the layout.
			UpdateDashboardUI(null, true);
		}

		void ActivePatientManager_PatientNotAdmitted(ActivePatientSnapshot snapshot) {
			if (_layoutList != null && snapshot.HasAdmittedPatient) {
				_layoutList.SelectPatient(snapshot.ActivePatient);
			}
			else if (_layoutList != null) {
				// An empty identification clears the sidebar's selected patient.
				_layoutList.SelectPatient(new PatientIdentification("", "", ""));
			}

			if (_patientDataManager != null) {
				_patientDataManager.Stop();
			}
			UpdatePatientSubscriptions(null);
			OverrideTimeZone = null;

			if (_layoutListViewModel != null) {
				_layoutListViewModel.HasActivePatient = false;
			}
			ShowMonitorContent();
		}

		void ActivePatientManager_NewPatient(ActivePatientSnapshot snapshot) {
			RaiseEvent(new RoutedEventArgs(LayoutView.ContentChangingEvent));
			//Have the sidemenu close if necessary
			if (_layoutList != null) {
				_layoutList.CloseSidebar();
			}
			if (snapshot.HasPatient) {
				OverrideTimeZone = snapshot.ActivePatientInfo.TimeZoneID;
			}

			if (_layoutList != null) {
				_layoutList.SelectPatient(snapshot.ActivePatient);
			}

			if (_layoutListViewModel != null) {
				_layoutListViewModel.HasActivePatient = true;
			}
			UpdatePatientSubscriptions(snapshot.ActivePatient);

			// A bedside-only monitor always starts a new patient on its default layout, not on the
			// layout the previous patient had.
			if (App.IsBedsideMonitorOnly) {
				OriginalLayoutID = String.Empty;
			}
			BeginLayoutChange(OriginalLayoutID);
		}

		private void ClearLayoutAndData() {
			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			if (_patientDataManager != null) {
				_patientDataManager.Stop();
			}

			if (_layoutList != null) {
				_layoutList.SelectPatient(snapshot.ActivePatient);
			}
			ServiceLayer.Instance.ClearData(true, _screenIdentifier);
			UpdateDashboardUI(null);
			UpdatePatientSubscriptions(null);
			OverrideTimeZone = null;
		}

		/// <summary>
		/// Handle monitor activity event from integration layer. Currently only LaunchInSpotlight messages are supported. Format of launch in
		/// spotlight message -> LaunchInSpotlight:wtaskID^param1=val1^param2=val2^...
		/// </summary>
		/// <param name="monitorActivityMessage">Message with new widget to launch in spotlight. May include parameters for widget.</param>
		public override void HandleMonitorActivity(string monitorActivityMessage) {
			base.HandleMonitorActivity(monitorActivityMessage);
			if (!String.IsNullOrEmpty(monitorActivityMessage)) {
				// Messages have the form Command<char 2>Data. Anything that does not split into
				// exactly two parts is ignored. The command is compared without regard to case.
				const char MessageSplitter = (char)2;
				string[] messageSplit = monitorActivityMessage.Split(new[] {MessageSplitter});
				if (messageSplit.Length == 2) {
					//Communication format:  Command:^Data
					string command = messageSplit[0];
					string data = messageSplit[1];

					if (command.ToLower() == "launchinspotlight") {
						LaunchInSpotLight(data);
					}
				}
			}
		}

		public void ResetLaunchSpotlightParams() {
			// Skipped when no widget is set, so any stored params stay in place until an ID
			// exists.
			if (!String.IsNullOrEmpty(_spotlightWidgetID)) {
				_spotlightWidgetID = string.Empty;
				_spotlightWidgetParams.Clear();
			}
		}

		protected override void OnIsWidthScaledDownChanged() {
			if (_layout != null) {
				_layout.IsWidthScaledDown = IsWidthScaledDown;
			}
		}

		protected override void OnViewBoxScaleChanged() {
			if (_layout != null) {
				_layout.ViewBoxScale = ViewBoxScale;
			}
		}

		public override void LoadView(Dictionary<string, object> viewParams) {
			base.LoadView(viewParams);

			UpdateEpicLogo("", true);

			LayoutInfoManager.Instance.ActiveLayoutOverrideAttempted += ActiveLayoutOverrideAttempted;
			LayoutInfoManager.Instance.LayoutOverrideOccurred += LayoutOverrideOccurred;
			LayoutInfoManager.Instance.NewLayout += NewLayout;

			LayoutListViewModel.RecentPatientCount = App.RecentPatientCount;
			if (_layoutList == null) {
				_layoutList = new LayoutList(_screenIdentifier);
				_layoutList.NewLayout += LayoutList_NewLayout;
				_layoutList.NewPatient += LayoutList_NewPatient;
				_layoutList.NewProviderEvent += LayoutList_NewProviderEvent;
				_layoutList.ChangeSidebarLayout += LayoutList_ChangeSidebarLayoutList;
				_layoutListViewModel = _layoutList.DataContext as LayoutListViewModel;
				if (App.ProvidersInRoom != null) {
					_layoutList.ProviderList = App.ProvidersInRoom;
				}
				SidebarControl = _layoutList;
				if (_layoutListViewModel != null) {
					_layoutListViewModel.ShowLastReviewedTime = App.AllowRemoteMonitor;
				}
			}
			else {
				_layoutList.CloseSidebar();
			}

			AvailableLayoutsChanged(LayoutInfoManager.Instance.LayoutsInfo);

			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			// Both the no-patient and the unadmitted cases are treated as not admitted. Only an
			// admitted patient starts a layout load.
			if (!snapshot.HasPatient) {
				ActivePatientManager_PatientNotAdmitted(snapshot);
			}
			else if (snapshot.HasPatient && !snapshot.HasAdmittedPatient) {
				ActivePatientManager_PatientNotAdmitted(snapshot);
			}
			else {
				ActivePatientManager_NewPatient(snapshot);
			}
			UpdateActivePatient();
		}

		#endregion

		public override void EnsureState() {
			base.EnsureState();
			EnsurePatientState();
			EnsureLayoutState();
		}

		private void EnsurePatientState() {
			//If layout isn't showing, call layout change code
			if (_IsEmptyLayout) {
				ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
				if (!snapshot.HasPatient) {
					ActivePatientManager_PatientNotAdmitted(snapshot);
				}
				else if (snapshot.HasPatient && !snapshot.HasAdmittedPatient) {
					ActivePatientManager_PatientNotAdmitted(snapshot);
				}
				else {
					ActivePatientManager_NewPatient(snapshot);
				}
				UpdateActivePatient();
			}
		}

		private void EnsureLayoutState() {
			if (_layoutList != null) {
				if (App.ProvidersInRoom != null) {
					_layoutList.ProviderList = App.ProvidersInRoom;
				}
			}
			AvailableLayoutsChanged(LayoutInfoManager.Instance.LayoutsInfo);
		}

		private void UpdateEpicLogo(string layoutName, bool reset = false) {
			if (App.DisplayedLayouts != null) {
				try {
					// The logo text is "name [layoutID]". For example, name "ICU" with ID "12"
					// gives "ICU [12]". A reset, or no current layout, stores an empty string.
					if (!string.IsNullOrEmpty(CurrentLayoutID) && !reset) {
						App.DisplayedLayouts[_screenIdentifier] = string.Format("{0} [{1}]", layoutName, CurrentLayoutID);
					}
					else {
						App.DisplayedLayouts[_screenIdentifier] = "";
					}
				}
				catch (ArgumentNullException) {
					MessageLogging.Log("Error storing displayed layout against uninitialized screen identifier.", TraceEventType.Error, false);
				}
			}
		}

		#region "CoreView Event Handlers"

		private void ActiveLayoutOverrideAttempted(string screenIdentifier, GetOverrideLayoutsResponse serverResponse) {
			//This method only gets triggered if an override/ancestor has been identified as being valid for the active patient
			//Attempted load an override layout
			if (screenIdentifier != _screenIdentifier) {
				return;
			}

			//The user may be in the middle of unlocking the windows, wait until that is complete to load views/override
			// The overrides happen async and on startup with the same refresh as layout
			// if the unlocking hasn't happened yet this will go away so we need to check so we can go back to deffered processing
			if (serverResponse == null) {
				//The user is in the process of unlocking, defer to postponed processing
				if (_screenUnlocking) {
					if (_layout != null) {
						_layout.ScreenLock(false);
					}
					_patientDataManager.Run(false);
					RefreshComplete();
				}
			}
			else {
				//The request is made with the new layoutID, but we are still waiting on the old layouts to get response
				BeginLayoutChange(serverResponse.OverrideLayouts[0].OriginalLayoutID);
			}
			// Cleared on every path, so a later override answer that is not tied to an unlock does
			// not resume the data manager.
			_screenUnlocking = false;
		}

		private void AvailableLayoutsChanged(LoadAvailableLayoutsResponse serverResponse) {
			if (serverResponse == null) {
				serverResponse = new LoadAvailableLayoutsResponse();
			}

			// If non-empty CodeLayouts dictionary returned, add code-status-change context, otherwise remove it
			if (serverResponse.CodeLayouts != null && serverResponse.CodeLayouts.Count > 0) {
				_contextManager.AddContext(LayoutViewContext.CodeStatus);
			}
			else {
				_contextManager.RemoveContext(LayoutViewContext.CodeStatus);
			}

			if (_layoutListViewModel != null) {
				_layoutListViewModel.UpdateViewModel(serverResponse);
			}
		}

		private void LayoutOverrideOccurred(GetOverrideLayoutsResponse serverResponse) {
			//An override was removed or added, so update the viewmodel
			if (_layoutListViewModel != null) {
				_layoutListViewModel.UpdateViewModel(serverResponse);
			}
		}

		private void NewLayout(string screenIdentifier, LoadDashboardLayoutResponse serverResponse) {
			if (screenIdentifier != _screenIdentifier) {
				return;
			}
			//After the patient is no longer selected (found out async) we want to make sure we don't accidently reload a 
			//layout that finishes a request.  IE: debouncing a patient select event.
			if (serverResponse == null || !ActivePatientManager.Instance.GetSnapshot().HasAdmittedPatient) {
				NoLayoutAvailable();
				return;
			}

			//If the accessed original layout id was not the one that layout was expecting we need to ignore.  This can happen because of manage user overrides.
			if (serverResponse.OriginalLayoutID != _expectedDashboardOriginalID && App.CaptureMode != CaptureModeType.OverRide) {
				// The Palilalia issue
				// Make sure this code = block isn't called multiple times if the expected layoutID is blank and there is somethign wrong
				// In this way we can get getInitialLayout called multiple times but the UI will only be freshed 1x
				return;
			}
			// The expected ID is cleared once it has been accepted. A second response for the same
			// ID then no longer matches and is ignored, so the UI refreshes only once.
			_expectedDashboardOriginalID = "";
			Refreshing = PatientSpecificView.RefreshingEnum.NotRefreshing;

			// Changing to a different layout ID resets the audit flag, so the new view is audited.
			if (!String.IsNullOrEmpty(CurrentLayoutID) && CurrentLayoutID != serverResponse.LayoutID) {
				clearAuditTrailState();
			}

			OriginalLayoutID = serverResponse.OriginalLayoutID;
			CurrentLayoutID = serverResponse.LayoutID;
			// The refresh interval is clamped to at least 1, so a zero or negative value from the
			// server cannot produce a non-positive interval.
			RefreshInterval = Math.Max(serverResponse.RefreshInterval, 1);
			UseLargerFontSize = serverResponse.UseLargerFontSize;

			_CurrentLayout = serverResponse;

			if (SidebarControl != null && !String.IsNullOrEmpty(OriginalLayoutID)) {
				//Select the newly visible layout.
				LayoutList layoutList = SidebarControl as LayoutList;
				if (layoutList != null) {
					layoutList.SelectLayout(OriginalLayoutID);
				}
			}

			//Cleanup the current layout
			if (_layoutList != null) {
				_layoutList.CloseSidebar();
			}

			// Find Commands collection and update the layout.
			IList<CommandsObject> commands = serverResponse.Commands;
			BuildConfig(commands);

			string layoutName = _CurrentLayout?.LayoutName != null ? _CurrentLayout.LayoutName : "";
			UpdateEpicLogo(layoutName);

			//Whenever a layout is loaded and doesn't equal the default layout, need to launch the default layout next time refresh fires
			string defaultView = null;
			defaultView = LayoutInfoManager.Instance.GetDefaultViewIDByIndex(DefaultLayoutIndex);
			if (!string.IsNullOrEmpty(defaultView)) {
				IsOnDefaultView = defaultView == OriginalLayoutID;
			}
			else {
				IsOnDefaultView = true;
			}

			ResetInactivityTimer();
			RefreshComplete();
			// Display comes after the state update and before the post-change actions, because
			// those actions need the new _layout.
			DisplayNewLayout();
			PerformEndLayoutChangeActions(_ActionsOnLayoutChange);
			// Cleared so the queued actions run only once, for this layout.
			_ActionsOnLayoutChange = null;
		}

		/// <summary>
		/// This method displays an appropriate patient message.
		/// 
		/// Valid reasons are:
		///  1. The user doesn't have any dashboards.
		///  2. The user has not yet picked a patient.
		///  3. The patient's encounter is not valid.
		///  
		/// </summary>
		private void NoLayoutAvailable() {
			if (App.IsBedsideMonitorOnly) {
				OriginalLayoutID = String.Empty;
			}
			CurrentLayoutID = String.Empty;
			// With no layout, a refresh fires every 10 units of RefreshInterval.
			RefreshInterval = 10;

			UpdateEpicLogo("");

			RefreshComplete();
			// Called directly to clear the refreshing state, because no layout exists to raise
			// Refreshed.
			Layout_Refreshed(null, null);

		}
		#endregion

		protected override SubscriptionSource GetSubscriptionSource() {
			return SubscriptionSource.PatientSpecificView;
		}

		public override void UnloadView() {
			base.UnloadView();

			// This runs before the handlers are removed, so the sidebar and the shown content are
			// cleared while still wired.
			ClearLayoutAndData();

			TearDownInitialLoadTimer();
			ClearErrorMessageContent();

			if (_layoutList != null) {
				_layoutList.NewLayout -= LayoutList_NewLayout;
				_layoutList.NewPatient -= LayoutList_NewPatient;
				_layoutList.NewProviderEvent -= LayoutList_NewProviderEvent;
				_layoutList.ChangeSidebarLayout -= LayoutList_ChangeSidebarLayoutList;
				_layoutList = null;
			}

			LayoutInfoManager.Instance.ActiveLayoutOverrideAttempted -= ActiveLayoutOverrideAttempted;
			LayoutInfoManager.Instance.LayoutOverrideOccurred -= LayoutOverrideOccurred;
			LayoutInfoManager.Instance.NewLayout -= NewLayout;
			// Every LayoutInfoManager handler is removed, otherwise the singleton would keep this
			// view alive and keep calling it.
			LayoutInfoManager.Instance.UnloadingMonitorShell(_screenIdentifier);

			if (_patientDataManager != null) {
				_patientDataManager.Stop();
				_patientDataManager.AllDataLoaded -= _patientDataManager_AllDataLoaded;
				_patientDataManager.Destroy();
				_patientDataManager = null;
			}
		}

		//This is primarily concerned with the visual state of the layout
		public override void ScreenLock(bool locked) {

			if (locked) {
				// Data loading stops while locked. On unlock it is resumed only through the
				// override check path.
				if (_patientDataManager != null) {
					_patientDataManager.Stop();
				}
				if (_layout != null) {
					//The layout can handle all it's own visuals
					_layout.ScreenLock(true);
					//The layout can't appropriately display the content during screenlock.  
					_layout.ClearVisual();
				}
			}
			else {
				ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
				//Restart the data manager, overrides may have changed to be a higher priority.
				if (_patientDataManager != null && snapshot.HasAdmittedPatient) {
					//Set to deferred processing in case of view overrides
					_screenUnlocking = true;

					//Trigger a check on the patient overrides for priority:
					if (App.State != ApplicationState.LoggedOut && IsViewOverridesEnabled()) {
						LayoutInfoManager.Instance.CheckOverridesForActiveLayout(_screenIdentifier, snapshot);
					} else {
						// With overrides off, the no-override path is invoked directly, so the
						// unlock still completes right away.
						ActiveLayoutOverrideAttempted(_screenIdentifier,null);
					}
				}
			}
		}

		public override void LoggedOut() {
			base.LoggedOut();
			//We need to clear recent patients so patients from the previous user don't show up.
			LayoutListViewModel.ClearRecentPatients();
		}

		public override void ThemeChange(ResourceDictionary rd) {
			base.ThemeChange(rd);
		}

		/// <summary>
		/// A call was made to the Service Layer to Refresh all of the patient data, this is called when the cursor on a specific screen
		/// is over a manual refresh button.
		/// </summary>
		/// <param name="isManualRefresh"></param>
		/// <returns></returns>
		public override bool RefreshView(bool isManualRefresh) {

			bool newRefresh = base.RefreshView(isManualRefresh);
			// A manual refresh also asks the layout to refresh itself, and then the patient data
			// is reloaded.
			if (isManualRefresh) {
				if (_layout != null){
					_layout.ManualRefresh();
				}
			}
			
			Refresh();
			return newRefresh;

		}

		public override void AuditTrailView() {
			base.AuditTrailView();
			// Audit monitor layouts when they are first loaded and a patient is present
			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			// Nothing is audited without a patient or a shown layout. After one audit, no more are
			// recorded until clearAuditTrailState resets the flag.
			if (!snapshot.HasPatient || String.IsNullOrEmpty(OriginalLayoutID)) {
				return;
			}
			if (!_auditTrail) {
				List<AuditedPatient> auditedPatients = new List<AuditedPatient>();
				auditedPatients.Add(new AuditedPatient(snapshot.ActivePatient));

				List<AuditEventMnemonic> auditEventMnemonics = new List<AuditEventMnemonic>();
				auditEventMnemonics.Add(new AuditEventMnemonic("MON_VIEW_NAME", CurrentLayoutID));
				AuditTrail.Audit(AuditTrailModuleEnum.Monitor, auditedPatients, auditEventMnemonics);
				_auditTrail = true;
			}
		}

		public override void CleanUpOnViewUnload() {
			clearAuditTrailState();
		}

		public void clearAuditTrailState() {
			// The flag is reset only while a patient and a layout are present. Without them it
			// keeps its value.
			if (ActivePatientManager.Instance.GetSnapshot().HasPatient && !String.IsNullOrEmpty(OriginalLayoutID)) {
				if (_auditTrail) {
					_auditTrail = false;
				}
			}
		}

		#region "Splash Screen"

		private object _InitialPatientLoadTimerLock = new object();
		private readonly TimeSpan _InitialPatientLoadTimerInterval = TimeSpan.FromSeconds(10);
		private System.Windows.Threading.DispatcherTimer _InitialPatientLoadTimer;

		private void SetUpInitialLoadTimer() {
			// The lock and the null check make sure that repeated calls start only one timer.
			lock (_InitialPatientLoadTimerLock) {
				if (_InitialPatientLoadTimer == null) {
					_InitialPatientLoadTimer = new System.Windows.Threading.DispatcherTimer();
					_InitialPatientLoadTimer.Interval = _InitialPatientLoadTimerInterval;
					_InitialPatientLoadTimer.Tick += RetryShowMonitorContent;
					_InitialPatientLoadTimer.Start();
				}
			}
		}

		private void TearDownInitialLoadTimer() {
			lock (_InitialPatientLoadTimerLock) {
				if (_InitialPatientLoadTimer != null) {
					_InitialPatientLoadTimer.Stop();
					_InitialPatientLoadTimer.Tick -= RetryShowMonitorContent;
					_InitialPatientLoadTimer = null;
				}
			}
		}

		private void RetryShowMonitorContent(object sender, EventArgs e) {
			lock (_InitialPatientLoadTimerLock) {
				// The null check ignores a tick that arrives after teardown. The first tick ends
				// the initial-load phase, shows real content and stops the timer.
				if (_InitialPatientLoadTimer != null) {
					App.IsInitialPatientLoad = false;
					ShowMonitorContent();
					TearDownInitialLoadTimer();
				}
			}
		}

		#endregion

		public override void EventManager_NewMonitorEvent(object sender, MonitorEvent ev) {
			// Base functionality includes base event handling
			base.EventManager_NewMonitorEvent(sender, ev);

			switch (ev.EventType) {
				//For patient based events dispatch those to the dashboard if there is also a patient.
				case MonitorEventTypes.Integration_NewCsn:
				case MonitorEventTypes.Integration_PatientNotAccessible:
				case MonitorEventTypes.Integration_PatientNotFound:
				case MonitorEventTypes.Integration_PatientChanged:
				case MonitorEventTypes.CodeStatusChangedComplete:
					if (_layout != null) {
						_layout.HandleEvent(ev);
					}
					break;
				//For the patient Refresh events that don't have a patient distribute these events to all subcomponents.
				case MonitorEventTypes.Integration_NoCsnAvailable:
					// This event ends the initial-load grace period, so pending notices can now be
					// shown.
					App.IsInitialPatientLoad = false;
					ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
					PatientIdentification activePatient = snapshot.ActivePatient;

					if (_layoutList != null && snapshot.HasPatient  &&  !App.IsBedsideMonitor && !PatientRestrictedAccessRestricted()) {
						LayoutListViewModel.AddRecentPatient(snapshot.ActivePatient);
						_layoutList.SelectPatient(snapshot.ActivePatient);
					}

					//If we have no patient or an unadmitted patient
					if (!snapshot.HasPatient) {
						ActivePatientManager_PatientNotAdmitted(snapshot);
					}
					else if (snapshot.HasPatient && !snapshot.HasAdmittedPatient) {
						ActivePatientManager_PatientNotAdmitted(snapshot);
					}
					else {
						// An admitted patient goes through the normal load, and the break skips
						// the clearing below.
						ActivePatientManager_NewPatient(snapshot);
						break;
					}
					//views get unloaded and patient is unselected
					ClearLayoutAndData();
					ShowMonitorContent();
					break;
				
				
				case MonitorEventTypes.PreNewPatient: {
					ActivePatientManager_BeforePatientSwitch();
					break;
				}


				case MonitorEventTypes.Integration_NewPatient:
					App.IsInitialPatientLoad = false;
					if (_layoutList != null) {
						ActivePatientSnapshot newPatientSnapshot = ActivePatientManager.Instance.GetSnapshot();
						_layoutList.SelectPatient(newPatientSnapshot.ActivePatient);
					}
					break;

				case MonitorEventTypes.CodeStatusChanged:
					//Do nothing if this monitor doesn't have a code layout defined
					if (_layout != null) {
						CodeStatusChangeEventData eventData = ev.Data as CodeStatusChangeEventData;
						if (eventData == null) {
							// The event data is parsed once and stored on the event, so later
							// handlers reuse it.
							eventData = MonitorEvent.ParseCodeStatusChangeMessage(ev);
							ev.Data = eventData;
						}
						//Only display the bar for event justifications that weren't Retrospective Charting and was first event
						if ((eventData.RetrospectiveLoad == false) && (eventData.FirstEvent == true)) {
							string codeLayoutID;
							//If client usage mode is set to Clinician AND client has a code layout available launch layout (i.e. don't put up banner)
							if (App.State == ApplicationState.LoggedIn && LayoutInfoManager.Instance.LayoutsInfo.CodeLayouts.TryGetValue(eventData.EventTemplateType, out codeLayoutID)) {
								// Inform code layout that the banner button will not work
								NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.CodeStatusProcessingComplete, new PatientIdentification("", "", ""), string.Empty));
								//If the codeStatusLayout is blank/empty
								if (string.IsNullOrWhiteSpace(codeLayoutID) || codeLayoutID == OriginalLayoutID) {
									//Reset the event status and fire current event
									_layout.HandleEvent(new MonitorEvent(MonitorEventTypes.CodeStatusChangedComplete, new PatientIdentification("", "", ""), ev.Message, eventData));
									_layout.HandleEvent(ev);
								}
								else {
									Dictionary<MonitorEventTypes, object> layoutParams = new Dictionary<MonitorEventTypes, object>();
									List<MonitorEvent> monitorEvents = new List<MonitorEvent>();
									//Create a MonitorEvent that the new layout can handle to reset code status UI
									monitorEvents.Add(new MonitorEvent(MonitorEventTypes.CodeStatusChangedComplete, new PatientIdentification("", "", ""), ev.Message, eventData));
									monitorEvents.Add(ev);
									// The queued events are replayed by
									// PerformEndLayoutChangeActions once the code layout has
									// loaded.
									layoutParams.Add(MonitorEventTypes.NewPatientBTGOverride, monitorEvents);
									//Launch our codeLayout and pass in the appropriate events after this patient is displayed
									BeginLayoutChange(codeLayoutID, layoutParams);
								}
								break;
							}
							else if (App.State == ApplicationState.LoggedOut) {
								_layout.HandleEvent(new MonitorEvent(MonitorEventTypes.CodeStatusChangedComplete, new PatientIdentification("", "", ""), ev.Message, eventData));
							}
							_layout.HandleEvent(ev);
						}
						else {
							if (String.IsNullOrEmpty(eventData.ErrorsProcessingMessage)) {
								_layout.HandleEvent(ev);
							}
							else {
								MessageLogging.Log("An error occured when processing a CodeStatusChange event.  Error:  " + eventData.ErrorsProcessingMessage, TraceEventType.Verbose, false);
							}
						}
					}
					break;
				case MonitorEventTypes.LongServiceMessageYellow:
				case MonitorEventTypes.LongServiceMessageRed:
				case MonitorEventTypes.LongServiceMessageClear:
				case MonitorEventTypes.EMRNotificationMessage:
				case MonitorEventTypes.PatientRefreshFail:
				case MonitorEventTypes.EncounterInvalidated:
				case MonitorEventTypes.EncounterChanged:
					//Do not pass the information on to layouts with no patient attached
					if (_layout != null) {
						_layout.HandleEvent(ev);
					}
					break;
			}
		}

		/// <summary>Launches widget in spotlight based on MonitorActivity event</summary>
		/// <param name="eventMessage">Message of the event that called this launch; it contains information on the the widget to launch</param>
		public void LaunchInSpotLight(string eventMessage) {
			if (!String.IsNullOrEmpty(eventMessage)) {
				// The payload has the form HGMID=<id>^name=value^... Only the first item can set
				// the widget ID, and it must be exactly "HGMID" with one '='.
				const char MsgSplitter = (char) 94; // '^' is MonitorEvent format param splitter
				string[] messageSplit = eventMessage.Split(new[] {MsgSplitter});
				if (messageSplit.Length > 0) {
					//Now parse out the remaining parameters
					string firstWidItemData = messageSplit[0];
					if (!string.IsNullOrEmpty(firstWidItemData)) {
						const char ParamSplit = (char) 61; // '=' param value splitter
						string[] paramSplit = firstWidItemData.Split(new[] {ParamSplit});
						if (paramSplit.Length == 2 && paramSplit[0].Equals("HGMID")) {
							//Get the widget id
							_spotlightWidgetID = paramSplit[1];
						}
					}

					//iterate through remain parameters and build our spotlightWidgetParams dictionary
					if (!string.IsNullOrEmpty(_spotlightWidgetID)) {
						_spotlightWidgetParams.Clear();
						for (int i = 1; i < messageSplit.Length; i++) {
							string eachParam = messageSplit[i];
							if (!string.IsNullOrEmpty(eachParam)) {
								const char EachParamSplit = (char) 61; // '=' param value splitter
								string[] eachParamSplit = eachParam.Split(new[] {EachParamSplit});
								if (eachParamSplit.Length == 2 && !string.IsNullOrEmpty(eachParamSplit[0])
								    && !string.IsNullOrEmpty(eachParamSplit[1])) {
									// Pairs with an empty side, or with more than one '=', are
									// skipped. A repeated name makes Add throw.
									_spotlightWidgetParams.Add(eachParamSplit[0], eachParamSplit[1]);
								}
							}
						}
					}
				}
			}
		}

		private void _patientDataManager_AllDataLoaded(object sender, EventArgs e) {
			//Log the successful conclusion of a dashboard patient load and refresh
			WorkflowLogging.EndLog(_screenIdentifier, "Patient Load", true);
			WorkflowLogging.EndLog(_screenIdentifier, "Patient Refresh", true);
		}

		//The refresh is called when the refresh button is clicked in the Layout View
		public void Refresh() {

			SetActiveWorkflowRequest activeWorkflowRequest = new SetActiveWorkflowRequest();
			activeWorkflowRequest.ID = _screenIdentifier;
			activeWorkflowRequest.Workflow = "Patient Refresh";
			activeWorkflowRequest.RTTDescriptor = "ICU_OPEN_PATIENT_DASHBOARD";
			// The trailing "2" marks this log entry as a refresh; a null layout logs an empty ID.
			activeWorkflowRequest.RTTAdditionalInformation = new[] { _CurrentLayout == null ? "" : _CurrentLayout.LayoutID, "2" };
			WorkflowLogging.SetActiveWorkflow(activeWorkflowRequest);

			ActivePatientSnapshot activePatient = ActivePatientManager.Instance.GetSnapshot();
			//Patient dependant widgets are refreshed only, Non-patient dependant widgets are not refreshed
			if (_patientDataManager != null && activePatient.HasAdmittedPatient) {
				_patientDataManager.Stop();
				//Patient dependant widgets are loaded here, Non-patient dependant widgets are loaded during patientLayout construction
				if (App.State == ApplicationState.LoggedIn || App.AllowLoggedOutView) {
					_patientDataManager.Run(true);
				}
			}
			else {
				HandlePatientIfNotAdmitted(activePatient);
				//Log successful conclusion of a Patient Refresh
				WorkflowLogging.EndLog(_screenIdentifier, "Patient Refresh", true);
			}

			MainWindowWarningText = GetPatientWarningMessage();
		}

		public void HandlePatientIfNotAdmitted(ActivePatientSnapshot snapshot) {
			if (!snapshot.HasAdmittedPatient) {

				//Patient dependant widgets are refreshed only, Non-patient dependant widgets are not refreshed
				if (_patientDataManager != null) {
					_patientDataManager.Stop();
				}

				ShowMonitorContent();
				NoLayoutAvailable();
			}
		}

		private void Layout_BeginRefresh(object sender, EventArgs e) {
			Refreshing = PatientSpecificView.RefreshingEnum.Quiet;
		}

		/// <summary>
		/// Layout_Refreshed
		/// This will get hit in three circumstances:
		///	1.	PatientDataManager finished, which means widgets are loaded
		///	2.	All patients were cleared, patient is empty
		///	3.	All patients were cleared, patient is not admitted
		/// </summary>
		private void Layout_Refreshed(object sender, EventArgs e) {
			Refreshing = PatientSpecificView.RefreshingEnum.NotRefreshing;
		}

		#region "View States"

		private TextBlock GetErrorMessageContent(string errorMessage) {
			return new TextBlock()
			{
				Style = FindResource("NoPatientSelectedText") as Style,
				Text = errorMessage
			};
		}

		private void ClearErrorMessageContent()
		{
			TextBlock textBlock = Content as TextBlock;
			if (textBlock != null)
			{
				textBlock.Text = string.Empty;
			}
		}

		private void ShowMonitorContent() {

			//If Logged Out and we don't allow logged out view, we should never call this funciton
			if (App.State == ApplicationState.LoggedOut && App.AllowLoggedOutView == false) {
				//Reset values that would make the Spotlight come up on a subsequent refresh
				ResetLaunchSpotlightParams();
				UpdateDashboardUI(null);
				return;
			}
			if (PatientIsNotLicensed()) {
				ResetLaunchSpotlightParams();
				UpdateDashboardUI(GetErrorMessageContent(Properties.Resources.NotLicensed));
				return;
			}

			if (PatientBTGRestricted()) {
				ResetLaunchSpotlightParams();
				UpdateDashboardUI(GetErrorMessageContent(Properties.Resources.BreakTheGlassText));
				return;
			}

			if (PatientRestrictedAccessRestricted()) {
				ResetLaunchSpotlightParams();
				UpdateDashboardUI(GetErrorMessageContent(Properties.Resources.PatientRestricted));
				return;
			}

			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			bool hasPatient = snapshot.HasPatient;
			bool patientIsAdmitted = snapshot.HasAdmittedPatient;
			
			//Only show screensaver on Bedside Monitor client with no patient selected (normal/blackout, not
			//Integration; Integration only show Patient not selected message)
			if (!hasPatient && App.IsBedsideMonitor && (!Services.ClientIntegrationAgent.IntegrationAgent.HasActiveIntegration || Services.ClientIntegrationAgent.IntegrationAgent.ClientAgent.ClientUserState != ApplicationState.LoggedIn)) {
				//Reset values that would make the Spotlight come up on a subsequent refresh
				ResetLaunchSpotlightParams();

				bool displayScreenSaver = _screensaver.HasImages();

				if (displayScreenSaver) {
					UpdateDashboardUI(_screensaver);
				}
				else if (ServiceLayer.Instance.InitializationInfo.PatientLookupMethod == PatientLookupMethod.Next) {
					if (ShouldShowMessage()) {
						UpdateDashboardUI(GetErrorMessageContent(Properties.Resources.NextPatientProcedureCloser));
					}
				}
				else if (ServiceLayer.Instance.InitializationInfo.PatientLookupMethod == PatientLookupMethod.Admitted) {
					if (ShouldShowMessage()) {
						UpdateDashboardUI(GetErrorMessageContent(Properties.Resources.PatientMustBeAdmittedToShowDashboard));
					}
				}
				else {
					if (ShouldShowMessage()) {
						UpdateDashboardUI(GetErrorMessageContent(Properties.Resources.NoPatientSelected));
					}
				}

				//This needs to happen if the dash# link was clicked, then the back button was clicked
				//because updateActivePatient used the selected layout in the UI as the active layout
				//and didn't have to the server to call back on layout changed.
				AvailableLayoutsChanged(LayoutInfoManager.Instance.LayoutsInfo);

				if (displayScreenSaver) {
					// Started only after the screensaver became the content.
					_screensaver.Start();
				}
				return;
			}

			//NoPatientSelected should show whenever there is no patient present for a monitor.
			if (!hasPatient) {
				// On a bedside monitor with no integration, the code before this one has already
				// handled the no-patient case.
				if (!App.IsBedsideMonitor || Services.ClientIntegrationAgent.IntegrationAgent.HasActiveIntegration) {
					//Reset values that would make the Spotlight come up on a subsequent refresh
					ResetLaunchSpotlightParams();
					//We are still loading the screen and not sure the patient is mature enough for consecutive patients.. 
					if (ShouldShowMessage()) {
						UpdateDashboardUI(GetErrorMessageContent(Properties.Resources.NoPatientSelected));
					}
				
			
					return;
				}
			}

			//Not admitted messaging should show whenever the patient has a record number, but doesn't own
			//a received admission
			if (hasPatient && !patientIsAdmitted) {
				//Reset values that would make the Spotlight come up on a subsequent refresh
				ResetLaunchSpotlightParams();

				//We are still loading the screen and not sure the patient is mature enough for consecutive patients.. 
				if (ShouldShowMessage()) {
					UpdateDashboardUI(GetErrorMessageContent(Properties.Resources.PatientNotAdmitted));
				}
				
				return;
			}

			UpdateDashboardUI(_layout);
		}

		private bool ShouldShowMessage() {
			//We are still loading the screen and not sure the patient is mature enough for consecutive patients.. 
			bool initialPatientLoad = App.IsInitialPatientLoad;
			// During the initial load, notices are held back for 10 seconds so an arriving patient
			// does not flash a message first. The timer then shows the content.
			if (initialPatientLoad) {
				//Wait 10 seconds to see if we can get a valid patient on startup
				SetUpInitialLoadTimer();
			}
			
			return !initialPatientLoad;
		}

		private void UpdateDashboardUI(UIElement newchild) { UpdateDashboardUI(newchild, false); }
		private void UpdateDashboardUI(UIElement newchild, Boolean suppressTransition) {

			// no changes
			if (newchild == Content) {
				return;
			}

			//Destroy the old visual.  Only refresh the existing layout when there is no new visual to display
			if (newchild != _layout) {
				DestroyCurrentLayout();
			}
			//True if we are switching to IsEmptyLayout - can't be false when we aren't switching to an empty layout
			//We ask for empty layouts to be refreshed when we come back from patient empty
			_IsEmptyLayout = (newchild == null);

			if (newchild != null) {
				// The fade runs only when it replaces existing content, when it is not suppressed,
				// and when not in max-performance mode. It goes from opacity 0 to 1 over 1000 ms.
				if (Content != null && !suppressTransition && App.PerformanceMode != WorkStationPerformanceMode.MaximPerf) {
					newchild.Opacity = 0;
					Layout layout = newchild as Layout;
					DoubleAnimation duration = new DoubleAnimation(1, new Duration(new TimeSpan(0, 0, 0, 0, _animationMilliseconds)));
					if (layout != null) {
						layout.ShowTransitionSafeContent(true);
						duration.Completed += layout.FinishFadeIn;
					}

					SetNewContent(newchild);

					newchild.BeginAnimation(UIElement.OpacityProperty, duration);
				}
				else {
					SetNewContent(newchild);
				}
			}
			else {
				// A blank element is used instead of null.
				Content = new UIElement();
			}
		}


		private void DestroyCurrentLayout() {
			if (_layout != null) {
				_layout.Refreshed -= Layout_Refreshed;
				// A new delegate removes the same handler, because delegates compare by target and
				// method.
				_layout.BeginRefresh -= new EventHandler(Layout_BeginRefresh);
				_layout.CleanLayout();
				_layout = null;
			}
		}

		private void SetNewContent(UIElement newchild) {
			if (newchild == Content) return;
			Content = newchild;
			//We are setting the new layout content set our values accordingly
			if (newchild is Layout && _CurrentLayout != null) {
				//change theme and services
				LayoutThemes = _CurrentLayout.Themes;
			}
		}

		#endregion

		#region "Layout List Handlers"

		private void LayoutList_ChangeSidebarLayoutList(object sender, EventArgs e) {
			//When we just enter overrides, don't actually check for new ones.
			if (!IsViewOverridesEnabled()) {
				return;
			}
			//After the UI loads, explicitly check to see if this patient has overrides.
			LayoutInfoManager.Instance.CheckOverridesForAvailableLayouts(ActivePatientManager.Instance.GetSnapshot());
		}

		private void LayoutList_NewLayout(NewLayoutEventArgs newLayout) {
			if (newLayout != null && !String.IsNullOrEmpty(newLayout.LayoutID)) {
				//Update the displayed layout to point to the new day.
				BeginLayoutChange(newLayout.LayoutID);
			}
		}

		private void LayoutList_NewPatient(NewPatientEventArgs newPatient) {
			if (newPatient != null && !String.IsNullOrEmpty(newPatient.PatientIdentifier.PatientID)) {
				ActivePatientManager.Instance.RequestPatientChange(new RequestPatientChangeArgs() {PatientIdentifier = newPatient.PatientIdentifier});
			}
		}

		private void LayoutList_NewProviderEvent(NewProviderEventArgs newProvider) {
			App.TryChangeUser(newProvider.UserToken);
		}

		#endregion


		public void ResetIdleTimer() {
			if (_layout != null) {
				_layout.ResetIdleTimer();
			}
		}

		private string GetPatientWarningMessage() {
			//Inspect the State of the Patient to see if they have BTG Access
			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			// The MTZ warning appears only for admitted patients with such an encounter; otherwise
			// the text is empty.
			if (snapshot.HasAdmittedPatient && snapshot.ActivePatientInfo.HasMTZEncounter) {
				return Properties.Resources.MTZEncounterWarning;
			}
			
			return "";
		}

		private void BuildConfig(IList<CommandsObject> Commands) {
			//Build Config object to send the layout
			for (int i = 0; i < Commands.Count; i++) {
				CommandsObject curObj = Commands[i];
				// Commands with a null entry, an empty identifier or an empty name are skipped.
				if (curObj != null && !String.IsNullOrEmpty(curObj.Identifier) && !String.IsNullOrEmpty(curObj.CommandName)) {
					ServiceCommand newCommand = new ECFCommand(curObj.Identifier, curObj.CommandName);
					ServiceLayer.Instance.AddIdentifiers(curObj.Identifier, newCommand);
				}
			}
		}

		private bool IsViewOverridesEnabled() {
			// Overrides stay on without a patient and are turned off for any patient the view
			// refuses to show.
			if (!ActivePatientManager.Instance.GetSnapshot().HasPatient) {
				return true;
			}
			if (PatientIsNotLicensed()) {
				return false;
			}
			if (PatientBTGRestricted()) {
				return false;
			}
			if (PatientRestrictedAccessRestricted()) {
				return false;
			}
			return true;
		}

		private bool PatientBTGRestricted() {
			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			if (!snapshot.HasPatient) {
				return false;
			}

			//Access is not restricted
			if (App.LoginMode == LoginMechanism.Proximity || 
				App.LoginMode == LoginMechanism.Room || 
				App.LoginMode == LoginMechanism.Integration) {
				return false;
			}

			if (snapshot.ActivePatientInfo.BTGAccessAllowed) {
				return false;
			}

			return true;
		}

		private bool PatientIsNotLicensed() {
			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			if (!snapshot.HasPatient) {
				return false;
			}

			return snapshot.ActivePatientInfo.IsNotLicensed;
		}
		
		private bool PatientRestrictedAccessRestricted() {
			ActivePatientSnapshot snapshot = ActivePatientManager.Instance.GetSnapshot();
			if (!snapshot.HasPatient) {
				return false;
			}
			// A per-department override decides first, including when it denies access. Only
			// departments without an override fall back to App.AllowRestricted.
			if (!App.IsBedsideMonitor && snapshot.ActivePatientInfo.Restricted && App.LoginMode != LoginMechanism.Proximity && App.LoginMode != LoginMechanism.Room && App.LoginMode != LoginMechanism.Integration) {
				bool allowedToViewRestricted = false;
				bool overridenRestricted = false;
				if (App.RestrictedOverrides.ContainsKey(snapshot.ActivePatientInfo.Department)) {
					allowedToViewRestricted = App.RestrictedOverrides[snapshot.ActivePatientInfo.Department];
					overridenRestricted = true;
				}

				if (!overridenRestricted) {
					allowedToViewRestricted = App.AllowRestricted;
				}

				if (!allowedToViewRestricted) {
					return true;
				}
			}

			return false;
		}
		#endregion

		#region IContextHandler
		protected override void GenerateContextManager() {
			_contextManager = new ContextManager<LayoutViewContext, MonitorShell, WidgetContext, Widget>(this);
		}

		public LayoutViewContext ConvertChildContextToContext(WidgetContext context) {
			switch (context) {
				case WidgetContext.ICUNoLayout:
					return LayoutViewContext.ICUNoLayout;
				case WidgetContext.CodeStatus:
					return LayoutViewContext.CodeStatus;
				case WidgetContext.HospitalMedicine:
					return LayoutViewContext.Hospital;
				case WidgetContext.OutpatientMedicine:
					return LayoutViewContext.OutpatientMedicine;
				case WidgetContext.HospitalMedicineNoPatient:
					return LayoutViewContext.HospitalMedicineNoPatient;
				case WidgetContext.CommunityHealth:
					return LayoutViewContext.CommunityHealth;
				default:
					// Unmapped contexts convert to 0.
					return 0;
			}
		}

		public WidgetContext ConvertContextToChildContext(LayoutViewContext context) {
			switch (context) {
				case LayoutViewContext.ICUNoLayout:
					return WidgetContext.ICUNoLayout;
				case LayoutViewContext.CodeStatus:
					return WidgetContext.CodeStatus;
				case LayoutViewContext.Hospital:
					return WidgetContext.HospitalMedicine;
				case LayoutViewContext.OutpatientMedicine:
					return WidgetContext.OutpatientMedicine;
				case LayoutViewContext.HospitalMedicineNoPatient:
					return WidgetContext.HospitalMedicineNoPatient;
				case LayoutViewContext.CommunityHealth:
					return WidgetContext.CommunityHealth;
				default:
					return 0;
			}
		}

		public override event Action<object, LayoutViewContext, LayoutViewContext> ContextChanged {
			add {
				_contextManager.ContextChanged += value;
			}
			remove {
				_contextManager.ContextChanged -= value;
			}
		}

		public override bool MatchesContext(LayoutViewContext testingContext) {
			return _contextManager.MatchesContext(testingContext);
		}
		#endregion
	}
}
