using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// New layout event args. Contains new layout information.
    /// </summary>
    public class NewLayoutEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the LayoutID
        /// </summary>
        public string LayoutID { get; set; }

        /// <summary>
        /// Initializes a new instance of the class with specified Layout ID
        /// </summary>
        /// <param name="layout">Layout value</param>
        public NewLayoutEventArgs(string layout)
        {
            LayoutID = layout;
        }
    }

    /// <summary>
    /// New patient event args. Contains new patient information.
    /// </summary>
    public class NewPatientEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the PatientIdentification.
        /// </summary>
        public PatientIdentification PatientIdentifier { get; set; }

        /// <summary>
        /// Initializes a new instance of the NewPatientEventArgs class
        /// </summary>
        public NewPatientEventArgs()
        {
        }
    }

    /// <summary>
    /// New provider event args. 
    /// </summary>
    public class NewProviderEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the provider employee id.
        /// </summary>
        public string ProEmpID {  get; set; }

        /// <summary>
        /// Gets or sets the ProviderName.
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        /// Gets or sets the UserToken.
        /// </summary>
        public string UserToken { get; set; }

        /// <summary>
        /// Initializes a new instance of the NewProviderEventArgs class
        /// </summary>
        public NewProviderEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the NewProviderEventArgs class
        /// for a given provider name and employee id
        /// </summary>
        /// <param name="itmEmpID">employee id for provider</param>
        /// <param name="proName">provider name</param>
        /// <param name="userToken">provider token</param>
        public NewProviderEventArgs(string itmEmpID, string proName, string userToken = "")
        {
            ProEmpID = itmEmpID;
            ProviderName = proName;
            UserToken = userToken;
        }
    }

    /// <summary>
    /// Interaction logic for LayoutList.xaml
    /// </summary>
    public partial class LayoutList : UserControl
    {
        /// <summary>
        /// void method to handle the changing of the sidebar layout
        /// </summary>
        /// <param name="sender">object from the sender</param>
        /// <param name="e">event parameter value</param>
        public delegate void ChangeSidebarLayoutHandler(object sender, EventArgs e);

        /// <summary>
        /// Delegate method to handle a new layout
        /// </summary>
        /// <param name="newLayout">EventArgs of type NewLayoutEventArgs</param>
        public delegate void NewLayoutEventHandler(NewLayoutEventArgs newLayout);

        /// <summary>
        /// Delgate method to handle a new patient
        /// </summary>
        /// <param name="newPatient">EventArgs of type NewPatientEventArgs</param>
        public delegate void NewPatientEventHandler(NewPatientEventArgs newPatient);

        /// <summary>
        /// Delegate method to handle a new provider
        /// </summary>
        /// <param name="newProvider">EventArgs of type NewProviderEventArgs</param>
        public delegate void NewProviderHandler(NewProviderEventArgs newProvider);

        #region fields

        /// <summary>
        /// Events to support the Recent Activity Remote Monitoring
        /// </summary>
        public event NewLayoutEventHandler NewLayout;
        public event NewPatientEventHandler NewPatient;
        public event NewProviderHandler NewProviderEvent;
        public event ChangeSidebarLayoutHandler ChangeSidebarLayout;

        /// <summary>
        /// Background worker for fetching list of recent patients
        /// </summary>
        private BackgroundWorker _recentPatientsListLoad = null;

        /// <summary>
        /// Global storage for a local copy of the monitor screen identifier 
        /// </summary>
        private string _screenIdentifier;

        /// <summary>
        /// Provider List
        /// </summary>
        private ObservableCollection<RTLSProvider> _providerList;

        /// <summary>
        /// Get \ Set Provider List
        /// </summary>
        public ObservableCollection<RTLSProvider> ProviderList
        {
            get
            {
                return this._providerList;
            }

            // Setting a new list re-binds the provider list and re-evaluates the sidebar's
            // visibility flags.
            set
            {
                this._providerList = value;
                UpdateList();
            }

        }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the class
        /// </summary>
        public LayoutList(string screenIdentifier)
        {
            this.InitializeComponent();

            _screenIdentifier = screenIdentifier;

            LayoutSidebar.SidebarButtonText = Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties.Resources.LayoutsButtonText;
            LayoutSidebar.SidebarButtonIcon = "MenuImage";           

            // Recent patients are hidden on a bedside monitor.
            _layoutListViewModel.ShowRecentPatients = !AppShell.App.IsBedsideMonitor;
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Register for the RecentPatientsUpdated event when this sidebar is loaded
        /// Update the sidebar for displaying the list of recent patients
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // RecentPatientsUpdated is static. Subscribing on Loaded and unsubscribing on Unloaded
            // keeps the static event from holding this control after it leaves the tree.
            LayoutListViewModel.RecentPatientsUpdated += LayoutList_RecentPatientsUpdated;

            // Brings the sidebar up to date with any updates raised while the control was not
            // loaded.
            LayoutList_RecentPatientsUpdated();
        }

        /// <summary>
        /// Un-regsiter for the RecentPatientsUpdated event when this sidebar is unloaded
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            LayoutListViewModel.RecentPatientsUpdated -= LayoutList_RecentPatientsUpdated;
        }

        /// <summary>
        /// Re-visualizes the sidebar when the list of recent patients needs to be updated
        /// </summary>
        private void LayoutList_RecentPatientsUpdated()
        {
            UpdateList();
        }

        /// <summary>
        /// Updates the list 
        /// </summary>
        private void UpdateList()
        {
            // The provider list is rebound on every update, so a replaced collection is picked up.
            ProviderListView.ItemsSource = ProviderList;

            // Any one of these marks the sidebar as having data. A single cached recent patient ID
            // does not count on its own; two or more do.
            if (_layoutListViewModel.HasLayouts || _layoutListViewModel.HasRecentPatients || LayoutListViewModel.RecentPatientIDs.Count > 1 || (ProviderList != null && ProviderList.Count > 0))
            {
                LayoutSidebar.HasData = true;
                LayoutSidebar.ShouldDisplayIfDataPresent = true;

                // Without an active patient and with no other recent patients cached,
                // the sidebar is not displayed automatically.
                if (!_layoutListViewModel.HasActivePatient && LayoutListViewModel.RecentPatientIDs.Count <= 1 )                    
                {
                    LayoutSidebar.ShouldDisplayIfDataPresent = false;
                }
            }
            else
            {
                LayoutSidebar.HasData = false;
            }

            // With a null provider list, the header keeps its previous visibility.
            if (ProviderList != null)
            {
                // The providers header shows only when providers are listed together with recent
                // patients or layouts.
                if ((ProviderList.Count > 0 && _layoutListViewModel.HasRecentPatients) || (ProviderList.Count > 0 && _layoutListViewModel.HasLayouts))
                {
                    this.ProvidersHeader.Visibility = Visibility.Visible;
                    this.ProviderSidebarHeader.Text = Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties.Resources.ProviderSidebarHeaderText;
                }
                else
                {
                    this.ProvidersHeader.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Overrides the measurement of the Layout List
        /// If constraints are inifinity, make sure to never exceed the infinity bound with elements inside
        /// of the list to prevent an exception being thrown
        /// </summary>
        /// <param name="constraint">The constraint size of the panel</param>
        /// <returns>The updated constraint size</returns>
        protected override Size MeasureOverride(Size constraint)
        {
            // The base measure still runs for its side effects. The returned size is the capped
            // constraint, not the content's desired size.
            base.MeasureOverride(constraint);
            constraint = MonitorUtilities.CapInfiniteSize(constraint);
            return constraint;
        }

        /// <summary>
        /// Upon clicking a layout tile, publish a new layout event and close the sidebar
        /// </summary>
        /// <param name="sender">the item that was clicked</param>
        /// <param name="e">RoutedEventArgs</param>
        private void DefaultLabel_Click(object sender, RoutedEventArgs e)
        {
            // SidebarContainer closes itself when you click on a LayoutButton, which causes the next
            // event following a LayoutButton click to be a PatientListButton click. By checking to
            // see if the SideBar is already closed when we click a PatientlistButton, we can work
            // around this behavior
            if (!LayoutSidebar.IsOpen)
            {
                return;
            }

            var button = sender as FrameworkElement;
            if (button == null)
            {
                return;
            }

            var layout = button.DataContext as AvailableLayoutViewModel;
            if (layout == null)
            {
                return;
            }

            _layoutListViewModel.SelectLayout(layout.OriginalLayoutID);

            // The view model selection happens even for an empty ID, but listeners are only told
            // about a non-empty layout ID.
            if (NewLayout != null && !(String.IsNullOrEmpty(layout.OriginalLayoutID)))
            {
                NewLayout(new NewLayoutEventArgs(layout.OriginalLayoutID));
            }

            LayoutSidebar.Close();
            e.Handled = true;
        }

        /// <summary>
        /// Upon clicking a provider, publish a new provider event and close the sidebar
        /// </summary>
        /// <param name="sender">the item that was clicked</param>
        /// <param name="e">RoutedEventArgs</param>
        private void ProviderLabel_Click(object sender, RoutedEventArgs e)
        {
            // SidebarContainer closes itself when you click on a LayoutButton, which causes the next
            // event following a LayoutButton click to be a PatientListButton click. By checking to
            // see if the SideBar is already closed when we click a PatientlistButton, we can work
            // around this behavior
            if (!LayoutSidebar.IsOpen)
            {
                return;
            }

            var button = sender as FrameworkElement;
            if (button == null)
            {
                return;
            }

            // The sidebar closes even when there is no listener or the provider has no employee
            // ID.
            if (NewProviderEvent != null)
            {
                var provider = button.DataContext as RTLSProvider;

                if (provider == null)
                {
                    return;
                }

                // Providers without an employee ID raise no event.
                if (!String.IsNullOrEmpty(provider.EmpID))
                {                    
                    NewProviderEvent(new NewProviderEventArgs(provider.EmpID, provider.ProviderName, provider.ProviderToken));
                }
            }

            LayoutSidebar.Close();

            e.Handled = true;
        }

        /// <summary>
        /// Upon clicking a patient, notify the services layer of a new patient and close the sidebar
        /// </summary>
        /// <param name="sender">The item selected/clicked</param>
        /// <param name="e">RoutedEventArgs</param>
        private void PatientLabel_Click(object sender, RoutedEventArgs e)
        {
            // SidebarContainer closes itself when you click on a LayoutButton, which causes the next
            // event following a LayoutButton click to be a PatientListButton click. By checking to
            // see if the SideBar is already closed when we click a PatientlistButton, we can work
            // around this behavior
            if (!LayoutSidebar.IsOpen)
            {
                return;
            }

            var button = sender as FrameworkElement;
            if (button == null)
            {
                return;
            }

            var patient = button.DataContext as RecentPatientViewModel;
            if (patient == null)
            {
                return;
            }

            _layoutListViewModel.SelectPatient(patient.PatientID);

            // The view model selection happens even for a null ID, but listeners are only told
            // about a non-null patient.
            if (NewPatient != null && (PatientIdentification)null != patient.PatientID)
            {
                NewPatient(new NewPatientEventArgs() { PatientIdentifier = patient.PatientID });
            }

            LayoutSidebar.Close();

            e.Handled = true;
        }
        #endregion

        #region methods

        /// <summary>
        /// Close side bar element if opened
        /// </summary>
        public void CloseSidebar()
        {
            this.LayoutSidebar.Close();
        }

        /// <summary>
        /// Select a patient to view from the recent activities list
        /// </summary>
        /// <param name="patientID">The patient to be selected/shown in recent activities</param>
        public void SelectPatient(PatientIdentification patientID)
        {
            _layoutListViewModel.SelectPatient(patientID);
        }

        /// <summary>
        /// Select a layout from the list of available layouts
        /// </summary>
        /// <param name="layoutID">The selected layout</param>
        public void SelectLayout(string layoutID)
        {
            _layoutListViewModel.SelectLayout(layoutID);
        }

        #endregion

        #region RecentList methods

        /// <summary>
        /// Refresh sidebar elements
        /// </summary>
        /// <param name="sender">The current sidebar</param>
        /// <param name="e">Blank Event Parameter</param>
        private void LayoutSidebar_Refresh(object sender, EventArgs e)
        {
            // A refresh only fetches when more than one recent patient ID is cached. The "Recent
            // Patients Load" workflow begun here is ended in EndLoadRecentPatientList, and only
            // when that load returns a result.
            if (LayoutListViewModel.RecentPatientIDs.Count > 1)
            {
                ServiceLayer.Instance.WorkflowBegin(null, "Recent Patients Load");
                // This counter is paired with the decrement in EndLoadRecentPatientList, which
                // runs when the worker started here completes, or in ListInitWorkerSetup when
                // that worker is replaced first.
                LayoutSidebar.Refreshing++;
                this.ListInitWorkerSetup(true);
            }

            if (ChangeSidebarLayout != null)
            {
                ChangeSidebarLayout(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Async process to retrieve a list of recent patients
        /// </summary>
        /// <param name="init">Action to take (true to update, false to cleanup)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private void ListInitWorkerSetup(bool init)
        {
            // The Synchronized attribute locks on this instance, so overlapping calls cannot
            // interleave the teardown and restart. The old worker's handlers are detached before
            // disposal, so a replaced worker's completion never reaches EndLoadRecentPatientList.
            if (_recentPatientsListLoad != null)
            {
                // The old worker is cancelled only when a new load replaces it. On cleanup (init
                // false) it has already completed.
                if (init)
                {
                    _recentPatientsListLoad.CancelAsync();
                    LayoutSidebar.Refreshing--;
                }
                _recentPatientsListLoad.DoWork -= ExecLoadRecentPatientList;
                _recentPatientsListLoad.RunWorkerCompleted -= EndLoadRecentPatientList;
                _recentPatientsListLoad.Dispose();
                _recentPatientsListLoad = null;
            }

            // With init false the call only tears down the finished worker and starts nothing.
            if (!init)
            {
                return;
            }

            // A fresh worker is built for every refresh instead of reusing the old one, so each
            // run has its own handlers and cancellation flag.
            _recentPatientsListLoad = new BackgroundWorker();
            _recentPatientsListLoad.DoWork += new DoWorkEventHandler(this.ExecLoadRecentPatientList);
            _recentPatientsListLoad.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.EndLoadRecentPatientList);
            _recentPatientsListLoad.WorkerSupportsCancellation = true;
            _recentPatientsListLoad.RunWorkerAsync();
        }

        /// <summary>
        /// Run worker for loading list of recent patients
        /// </summary>
        /// <param name="s">Event sender</param>
        /// <param name="a">Event arguments</param>
        private void ExecLoadRecentPatientList(object s, DoWorkEventArgs a)
        {
            // build list of patient IDs by environment sorted by most recently added
            Dictionary<string, List<string>> patIDsByEnv = new Dictionary<string, List<string>>();

            // Groups the cached IDs by environment, so each environment gets one request and IDs
            // keep their order within it. For example, (A,1), (B,2), (A,3) gives A: 1,3 and B: 2.
            foreach (PatientIdentification patientID in LayoutListViewModel.RecentPatientIDs)
            {
                if (!patIDsByEnv.ContainsKey(patientID.Environment))
                {
                    patIDsByEnv[patientID.Environment] = new List<string>();
                }

                patIDsByEnv[patientID.Environment].Add(patientID.PatientID);
            }

            List<RecentPatientEntry> patientList = new List<RecentPatientEntry>();

            try
            {
                foreach (string env in patIDsByEnv.Keys)
                {
                    // For the example above, environment A sends "PatientIDList=1,3".
                    string request = "PatientIDList=" + string.Join(",", patIDsByEnv[env].ToArray());

                    if (AppShell.App.AllowRemoteMonitor)
                    {
                        // Extra parameters are appended with '^' separators only when remote
                        // monitoring is allowed.
                        request = request + "^ReviewEvent=" + AppShell.App.ReviewEvent + "^LoadRemoteMonitoringInfo=true";
                    }

                    GetRecentPatientInfoResponse response = ServiceLayer.Instance.ExecuteCommand("GetRecentPatientList",
                        request, string.Empty, true, (Dispatcher)null, -1, true, (object[])null, env) as GetRecentPatientInfoResponse;

                    foreach (RecentPatientEntry pe in response.RecentPatients)
                    {
                        // Each request is for one environment, so every returned entry is tagged
                        // with that environment before the lists are merged.
                        pe.EnvironmentID = env;
                    }

                    patientList.AddRange(response.RecentPatients);
                }                    

                // Cancellation is checked only after all requests have finished. A cancelled run
                // leaves Result null, which the completion handler ignores.
                BackgroundWorker bs = s as BackgroundWorker;
                if (bs != null)
                {
                    if (bs.CancellationPending)
                    {
                        a.Cancel = true;
                    }
                    else
                    {
                        a.Result = patientList;
                    }
                }
            }
            catch (ServiceLayerException sle)
            {
                // Each server error goes on its own line of the message. When there are no server
                // errors, the whole exception text is shown instead.
                StringBuilder sb = new StringBuilder();
                if (sle.ServerErrors != null)
                {
                    foreach (object o in sle.ServerErrors)
                    {
                        sb.AppendLine(o.ToString());
                    }

                    AppShell.App.ShowMessageBox(string.Format(Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties.Resources.RecentPatientDataLoadError
                        , sb.ToString()), Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties.Resources.ErrorMessageHeader, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    AppShell.App.ShowMessageBox(string.Format(Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties.Resources.RecentPatientDataLoadError
                        , sle.ToString()), Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties.Resources.ErrorMessageHeader, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception e)
            {
                AppShell.App.ShowMessageBox(string.Format(Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties.Resources.RecentPatientDataLoadError
                    , e.ToString()), Epic.Clinical.ICU.ICUMonitor.MonitorView.Properties.Resources.ErrorMessageHeader, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Run worker completion for loading list of recent patients
        /// </summary>
        /// <param name="s">Event sender</param>
        /// <param name="a">Event arguments</param>
        private void EndLoadRecentPatientList(object s, RunWorkerCompletedEventArgs a)
        {
            // The refresh counter is decremented and the worker torn down before the result is
            // checked, so both happen on cancelled and failed runs too.
            LayoutSidebar.Refreshing--;
            this.ListInitWorkerSetup(false);

            // A cancelled or failed load changes nothing and does not end the workflow.
            if (a.Cancelled || (null == a.Result))
            {
                return;
            }

            // The view model is updated first, so UpdateList sees the new recent-patient state.
            _layoutListViewModel.UpdateViewModel(a.Result as List<RecentPatientEntry>);
            UpdateList();
            ServiceLayer.Instance.WorkflowEnd(null, "Recent Patients Load", a.Result, true);
        }
        #endregion

        #region AboutMonitor

        private void _layoutListViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two properties change what UpdateList decides. Other property changes are
            // ignored.
            if (e.PropertyName == "HasActivePatient" || e.PropertyName == "HasLayouts")
            {
                UpdateList();
            }
        }

        private void btnAboutMonitor_Click(object sender, RoutedEventArgs e)
        {
            // The sidebar is closed first, so the popup does not open on top of an open sidebar.
            this.LayoutSidebar.Close();
            AboutMonitorPopup.Open();
        }

        private Size CustomSizingPanel_ArrangeMe(Size availableSize, CustomSizingPanel panel)
        {
            // arrange about monitor at the bottom
            AboutEpicMonitorButton.Arrange(new Rect(0, Math.Max(0, availableSize.Height - AboutEpicMonitorButton.DesiredSize.Height), availableSize.Width, AboutEpicMonitorButton.DesiredSize.Height));
            LayoutSidebar.Arrange(new Rect(0, 0, availableSize.Width, Math.Max(0, availableSize.Height - AboutEpicMonitorButton.DesiredSize.Height)));
            return availableSize;
        }

        private Size CustomSizingPanel_MeasureMe(Size constraint, CustomSizingPanel panel)
        {
            // The size is capped first, so subtracting the button height never works on infinity.
            Size aSize = MonitorUtilities.CapInfiniteSize(constraint);
            AboutEpicMonitorButton.Measure(new Size(aSize.Width, aSize.Height));
            // The sidebar is measured with only the height left under the button. For example, 600
            // available and button 40 gives 560.
            aSize.Height = Math.Max(0, aSize.Height - AboutEpicMonitorButton.DesiredSize.Height);
            LayoutSidebar.Measure(new Size(aSize.Width, aSize.Height));
            return aSize;
        }

        #endregion
    }
}
