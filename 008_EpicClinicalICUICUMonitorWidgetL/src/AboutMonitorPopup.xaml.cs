/*
 * Builds and runs an about and debug popup for the monitor. The constructor fetches the client
 * update (SU) list once over a standalone server connection and keeps a filtered copy. Open fills
 * two bound collections: runtime debug rows and regulated device rows. It then builds the CE legal
 * text from the device names and starts a 20-second auto-close timer. While the popup is open,
 * handlers subscribed in Open keep debug rows current by matching each row's Property key against
 * incoming change events. LogoContents_Closed undoes those subscriptions and re-enables the
 * control, so it must stay paired with Open.
 */
using static Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.AppShell;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.DragScrolling;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.Properties;
using Epic.Clinical.ICU.ServiceObjects;
using DorroRio.Communication;
using Epic.Release.Version;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Clipboard;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public partial class AboutMonitorPopup : Popup, INotifyPropertyChanged
    {
        /// <summary>
        /// Event for data changing
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Method to call when data has changed
        /// </summary>
        protected void OnPropertyChanged(string propName)
        {
            // The null check means raising a change with no listeners attached does nothing
            // instead of throwing.
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// Property for Client SUs
        /// </summary>
        public ObservableCollection<string> ClientSus { get; set; }
        
        /// <summary>
        /// Holds the SUs from ClientSus whose names contain "ICU" or "MONITOR" in any letter case;
        /// like ClientSus, it stays null when no connection is returned or the sync throws.
        /// </summary>
        public ObservableCollection<string> ICUClientSus { get; set; }

        /// <summary>
        /// The client updates that will be displayed to the user
        /// </summary>
        public ClientUpdateInfo UpdateInfo { get; set; }

        //Data Collections to display
        private ObservableCollection<DebugInformationViewModel> _debugInfoCollection;
        /// <summary>
        /// The constructor assigns this collection directly to itmsPatients.ItemsSource, and the
        /// setter raises no change notification, so replacing the collection later leaves the
        /// control showing the old one.
        /// </summary>
        public ObservableCollection<DebugInformationViewModel> DebugInfoCollection
        {
            get { return _debugInfoCollection; }
            set { _debugInfoCollection = value; }
        }
        private ObservableCollection<RegulatedDeviceInformationViewModel> _deviceInfoCollection;
        /// <summary>
        /// Assigned directly to regulatedDevices.ItemsSource in the constructor; as with
        /// DebugInfoCollection, replacing it later does not rebind the control.
        /// </summary>
        public ObservableCollection<RegulatedDeviceInformationViewModel> DeviceInfoCollection
        {
            get { return _deviceInfoCollection; }
            set { _deviceInfoCollection = value; }
        }
        /// <summary>
        /// flag for what to show for IVD desginations (true=shows, false=hides)
        /// </summary>
        private bool _showRegulatedDeviceInfo;

        /// <summary>
        /// Open sets this on each call to whether any regulated device rows were added, and the
        /// notification lets bindings show or hide that section.
        /// </summary>
        public bool ShowRegulatedDeviceInfo
        {
            get { return _showRegulatedDeviceInfo; }
            set
            {
                _showRegulatedDeviceInfo = value;
                OnPropertyChanged("ShowRegulatedDeviceInfo");
            }
        }
        /// <summary>
        /// flag for what to show for CE Designations (true=shows, false=hides)
        /// </summary>
        private bool _showCEMark;
        /// <summary>
        /// Copied from App.ShowCEMark in SetUpCEMark every time the popup opens.
        /// </summary>
        public bool ShowCEMark
        {
            get { return _showCEMark; }
            set
            {
                _showCEMark = value;
                OnPropertyChanged("ShowCEMark");
            }
        }
        /// <summary>
        /// This is the text that displays legally for CE certification. {0} is substituted for list of devices
        /// </summary>
        private string _ceText;
        /// <summary>
        /// Only rebuilt when ShowCEMark is true, so otherwise it keeps whatever value an earlier
        /// Open gave it.
        /// </summary>
        public string CEText
        {
            get { return _ceText; }
            set
            {
                _ceText = value;
                OnPropertyChanged("CEText");
            }
        }
        /// <summary>
        /// initiates constructor for this
        /// </summary>
        public AboutMonitorPopup()
        {
            // Must run first so that itmsPatients and regulatedDevices exist before their
            // ItemsSource is assigned below.
            InitializeComponent();
            try
            {
                string version;
                Connection standaloneConn = ServiceLayer.Instance.CreateStandaloneConnection(out version);
                // With no connection, UpdateInfo, ClientSus and ICUClientSus all stay unset, and
                // the popup still builds with empty debug and device collections.
                if (standaloneConn != null)
                {
                    standaloneConn.SetBackgroundUser("ICU", null);
                    UpdateInfo = new ClientUpdateInfo(ClientInstallType.ICUMonitor);
                    // The server sync is done before the connection is released; the SU list is
                    // then read from UpdateInfo without the connection.
                    UpdateInfo.SyncToServer(standaloneConn);
                    standaloneConn.Release();
                    //populate client client SUs

                    ClientSus = new ObservableCollection<string>(UpdateInfo.ClientUpdates);
                    ICUClientSus = new ObservableCollection<string>();
                    foreach(string su in ClientSus)
                    {
                        // Upper-casing makes the match case-insensitive. For example, "Patient
                        // Monitor Update" becomes "PATIENT MONITOR UPDATE" and is kept, while
                        // "Chart Update" is dropped.
                        string upperSu = su.ToUpper();
                        if (upperSu.Contains("ICU") || upperSu.Contains("MONITOR"))
                            ICUClientSus.Add(su);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the sync is only logged, so construction continues and the
                // collections below are still created.
                MessageLogging.Log("An error occured syncing SU list to server. " + ex.Message, ex.StackTrace, TraceEventType.Error);
            }
            //debug and regulated device information
            DebugInfoCollection = new ObservableCollection<DebugInformationViewModel>();
            // These collections are created outside the try, so they exist even when the sync
            // fails; Open relies on them being non-null when it calls Clear.
            itmsPatients.ItemsSource = DebugInfoCollection;
            DeviceInfoCollection = new ObservableCollection<RegulatedDeviceInformationViewModel>();
            regulatedDevices.ItemsSource = DeviceInfoCollection;
        }
        //tooltip timer
        private DispatcherTimer _tooltipRemove = new DispatcherTimer();
        /// <summary>
        /// opens the about monitor popup
        /// </summary>
        public void Open()
        {
            // Calling Open while the popup is already open does nothing, so handlers and timer
            // ticks are not subscribed a second time.
            if (!LogoContents.IsOpen)
            {
                LogoContents.IsOpen = true;
                //Resources must be passed down from the main graph otherwise it cannot find the control
                LogoContents.Resources = Application.Current.Resources;
                //After 20 seconds close popup
                _tooltipRemove.Interval = (TimeSpan.FromSeconds(20));
                // Tick is subscribed on each Open and removed in LogoContents_Closed, which keeps
                // a single handler across repeated open and close cycles.
                _tooltipRemove.Tick += TooltipRemove_Tick;
                _tooltipRemove.Start();

                //Runtime Debug Information
                DebugInfoCollection.Clear();
                // Each row's third argument is its key: Debug_PropertyChanged matches it against
                // raised property names, and the copy handler checks it for "DisplayedViews". A
                // row only refreshes live if its key equals the name App or NotificationManager
                // raises and has a case in that switch.
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.ServerVersionText, App.ServerVersionDisplayName, "ServerVersionDisplayName"));
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.EnvironmentText, App.Environment, "Environment"));
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.UserNameText, App.UserName, "UserName"));
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.ProfileIDText, App.ProfileID, "ProfileID"));
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.MachineNameText, System.Environment.MachineName, "MachineName"));
                // The "MachineName" and "WorkstationName" keys have no case in
                // Debug_PropertyChanged, so these two rows keep their opening values while the
                // popup is shown.
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.WorkStationIDText, ServiceLayer.Instance.WorkstationIdentifier, "WorkstationName"));
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.DepartmentText, App.DepartmentName, "DepartmentName"));

                // Called at this point so the connection-status row, when one is added, sits
                // between the department row and the displayed-views row.
                SetUpPopupForNotificationMethod();

                // The cast assumes DisplayedLayouts.Values is a Dictionary<string,
                // string>.ValueCollection; any other runtime type would throw InvalidCastException
                // here. The join puts each layout name on its own line, so values "A" and "B" give
                // "A", newline, "B".
                Dictionary<string, string>.ValueCollection myValues = (Dictionary<string, string>.ValueCollection)App.DisplayedLayouts.Values;
                string joinedDisplayedViews = string.Join(Environment.NewLine, myValues);
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.DisplayedViewsText, joinedDisplayedViews, "DisplayedViews"));
                DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.ProcessIDsText, ServiceLayer.Instance.ProcessIDs, "ProcessIDs"));

                // Both subscriptions are removed in LogoContents_Closed. Subscribing again without
                // closing would make each change event run the handler twice.
                App.DisplayedLayouts.CollectionChanged += DictionaryCollection_Changed;
                App.PropertyChanged += Debug_PropertyChanged;

                // This control stays disabled while the popup is open; LogoContents_Closed sets it
                // back to enabled.
                IsEnabled = false;

                //Regulated Device Information
                DeviceInfoCollection.Clear();
                // Device rows are rebuilt from App.RegulatedDevicesInformation on every Open,
                // after the Clear above.
                foreach(RegulatedDeviceInfo device in App.RegulatedDevicesInformation)
                    DeviceInfoCollection.Add(new RegulatedDeviceInformationViewModel(device));
                ShowRegulatedDeviceInfo = DeviceInfoCollection.Count > 0;

                //CE Mark Information
                SetUpCEMark();
            }
        }
        /// <summary>
        /// closes the popup when the tooltip remove timer tick performs
        /// </summary>
        private void TooltipRemove_Tick(object sender, EventArgs e)
        {
            // Stopping the timer here keeps it from firing again at the next 20-second interval
            // after the popup is closed.
            LogoContents.IsOpen = false;
            (sender as DispatcherTimer).Stop();
        }
        /// <summary>
        /// determines text and if we must display ce mark text or not
        /// </summary>
        private void SetUpCEMark()
        {
            // When the flag is false, CEText is not touched and keeps its previous value.
            ShowCEMark = App.ShowCEMark;
            if (ShowCEMark)
            {
                string legalText = BuildCEText();
                // CELegalPrompt's {0} placeholder receives the text from BuildCEText.
                CEText = string.Format(Properties.Resources.CELegalPrompt, legalText);
            }
        }
        /// <summary>
        /// Builds the CE mark text with all the regulated devices that need to be filled in
        /// </summary>
        /// <returns></returns>
        private string BuildCEText()
        {
            // The text starts with ClinicalDeviceDecision and then appends ", name" for each
            // device row. For example, devices A and B give the decision text followed by ", A,
            // B"; with no devices only the decision text remains.
            StringBuilder sb = new StringBuilder();
            sb.Append(Properties.Resources.ClinicalDeviceDecision);
            for (int i = 0; i < DeviceInfoCollection.Count; i++)
            {

                sb.Append(", ");
                sb.Append(DeviceInfoCollection[i].Name);
            }
            return sb.ToString();
        }

        /// <summary>
        /// This method adds or removes the connection status and successful event information from the popup based on which notification mode is active
        /// </summary>
        private void SetUpPopupForNotificationMethod()
        {
            // Only the Interconnect and ActiveConnection methods add a row and subscribe to
            // NotificationManager; any other method adds nothing here.
            switch (NotificationManager.NotificationMethod)
            {
                case NotificationMethod.Interconnect:
                    NotificationManager.PropertyChanged += Debug_PropertyChanged;
                    // The row key "ConnectionStatus" matches a case in Debug_PropertyChanged,
                    // which re-reads the enum name when NotificationManager raises that property.
                    DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.InterconnectConnectionStatusText, Enum.GetName(typeof(ConnectionStatus), NotificationManager.ConnectionStatus), "ConnectionStatus"));
                    break;
                case NotificationMethod.ActiveConnection:
                    NotificationManager.PropertyChanged += Debug_PropertyChanged;
                    // The row key "ReceivingEvents" lets Debug_PropertyChanged refresh this row
                    // from NotificationManager.ReceivingEvents while the popup is open.
                    DebugInfoCollection.Add(new DebugInformationViewModel(Properties.Resources.ReceivingEventsText, NotificationManager.ReceivingEvents.ToString(), "ReceivingEvents"));
                    break;
            }
        }

        /// <summary>
        /// This method cleans up the event handlers for the active notification methods
        /// </summary>
        private void CleanUpPopupForNotificationMethodAbout()
        {
            // This reads NotificationMethod again at close time and removes the same handler that
            // SetUpPopupForNotificationMethod added for that method.
            switch (NotificationManager.NotificationMethod)
            {
                case NotificationMethod.Interconnect:
                    NotificationManager.PropertyChanged -= Debug_PropertyChanged;
                    break;
                case NotificationMethod.ActiveConnection:
                    NotificationManager.PropertyChanged -= Debug_PropertyChanged;
                    break;
            }
        }

        /// <summary>
        /// Starts or stops the auto-close timer when the extended info button is pressed
        /// </summary>
        private void ExtendedInfo_DraggableScrollViewerMouseUp(object sender, MouseButtonEventArgs e)
        {
            DraggableScrollViewerToggleButton extendedInfoButton = sender as DraggableScrollViewerToggleButton;
            // The handler only acts when the sender is a DraggableScrollViewerToggleButton; any
            // other sender is ignored.
            if (extendedInfoButton != null)
            {
                extendedInfoButton.CaptureMouse();
                // A checked button starts the auto-close timer; an unchecked button stops it, so
                // the popup stays open until closed another way.
                if (extendedInfoButton.IsChecked.Value)
                    _tooltipRemove.Start();
                else
                    _tooltipRemove.Stop();
            }
        }
        /// <summary>
        /// copies SUs to clipboard
        /// </summary>
        private void CopyToClipBoard_DraggableScrollViewerMouseUp(object sender, MouseButtonEventArgs e)
        {
            // The list is read from the control's ItemsSource rather than from the ClientSus
            // property. A null source, or one that is not an ObservableCollection<string>, leaves
            // the clipboard untouched.
            ObservableCollection<string> ClientSUCollection = SUItemsControl.ItemsSource as ObservableCollection<string>;
            //property copies summary info to clipboard
            if (ClientSUCollection != null)
            {
                try
                {
                    // The clipboard text is the ClientSus resource as a header line, followed by
                    // one SU per line.
                    Clipboard.SetText(Properties.Resources.ClientSus + Environment.NewLine + String.Join(Environment.NewLine, ClientSUCollection));
                }
                catch (Exception ex)
                {
                    // Clipboard errors, such as the clipboard being held by another process, are
                    // logged rather than thrown to the UI.
                    MessageLogging.Log("Error saving SUs to clipboard: " + ex.Message, ex.StackTrace, TraceEventType.Error);
                }
            }
        }
        /// <summary>
        /// copies the Runtime Debug Info to the clipboard
        /// </summary>
        private void AEMCopyToClipBoard_DraggableScrollViewerMouseUp(object sender, MouseButtonEventArgs e)
        {
            string clipText = "";
            List<string> lines = new List<string>();
            try
            {
                // Each row becomes one line of the form "Label value", with the lines joined by
                // newlines.
                foreach (DebugInformationViewModel tuple in DebugInfoCollection)
                {
                    string value = tuple.Information;
                    // The multi-line DisplayedViews value is flattened: for example, "A", newline,
                    // "B" becomes "A, B". A null value is replaced by NoLayoutText.
                    if (tuple.Property.Equals("DisplayedViews"))
                    {
                        if(value != null)
                        {
                            value = value.Replace(Environment.NewLine, ", ");
                        }
                        else
                        {
                            value = Properties.Resources.NoLayoutText;
                        }
                    }
                    lines.Add(tuple.Label + " " + value);
                }
                clipText = String.Join(Environment.NewLine, lines);
                // With no rows the joined text is empty, and the clipboard is left unchanged.
                if (clipText != "")
                    Clipboard.SetText(clipText);
            }
            catch (Exception copyException)
            {
                MessageLogging.Log(Properties.Resources.CTCErrorText + copyException.Message, copyException.StackTrace, TraceEventType.Error);
            }
        }

        /// <summary>
        /// Cleans up timer and event handlers when the popup is closed
        /// </summary>
        private void LogoContents_Closed(object sender, EventArgs e)
        {
            ExtendedInfoButton.IsChecked = false; // close extended tab
            _tooltipRemove.Stop();
            // Removing the Tick handler here pairs with the += in Open, so each later Open again
            // has exactly one handler.
            _tooltipRemove.Tick -= TooltipRemove_Tick;
            App.PropertyChanged -= Debug_PropertyChanged;
            App.DisplayedLayouts.CollectionChanged -= DictionaryCollection_Changed;
            // The close handler undoes everything Open subscribed: the timer tick,
            // App.PropertyChanged, the layout collection handler and the notification handler.
            CleanUpPopupForNotificationMethodAbout();
            IsEnabled = true;
        }
        /// <summary>
        /// Closes the popup when necessary
        /// </summary>
        public void ClosePopup()
        {
            //if the tooltip is open, close it
            if (LogoContents != null && LogoContents.IsOpen)
                LogoContents.IsOpen = false;
        }

        /// <summary>
        /// Stop any mouse down not handled.
        /// </summary>
        private void LogoContents_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the mouse down as handled stops it from bubbling on to handlers of parent
            // elements.
            e.Handled = true;
        }

        /// <summary>
        /// This method executes when an app property is changed and updates the appropriate item in the debug popup.
        /// </summary>
        private void Debug_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e == null)
                return;
            // The handler finds the first row whose key equals the changed property name. Names
            // with no matching row, such as unrelated App properties, fall through and change
            // nothing.
            foreach (DebugInformationViewModel tuple in DebugInfoCollection)
            {
                if (tuple.Property.Equals(e.PropertyName))
                {
                    // A matched key with no case here, such as "ProcessIDs", updates nothing but
                    // still ends the search.
                    switch (e.PropertyName)
                    {
                        case "ServerVersionDisplayName":
                            tuple.Information = App.ServerVersionDisplayName;
                            break;
                        case "Environment":
                            tuple.Information = App.Environment;
                            break;
                        case "UserName":
                            tuple.Information = App.UserName;
                            break;
                        case "ProfileID":
                            tuple.Information = App.ProfileID;
                            break;
                        case "DepartmentName":
                            tuple.Information = App.DepartmentName;
                            break;
                        case "ConnectionStatus":
                            tuple.Information = Enum.GetName(typeof(ConnectionStatus), NotificationManager.ConnectionStatus);
                            break;
                        case "ReceivingEvents":
                            tuple.Information = NotificationManager.ReceivingEvents.ToString();
                            break;
                    }
                    // Returning after the first match means only one row is updated, so row keys
                    // are expected to be unique.
                    return;
                }
            }
        }

        /// <summary>
        /// This method executes when the app collection object updates
        /// </summary>
        private void DictionaryCollection_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e == null)
                return;
            // Any change to DisplayedLayouts, whether add, remove or reset, rebuilds the whole
            // joined text from the current values rather than applying the items in e.
            foreach (DebugInformationViewModel tuple in DebugInfoCollection)
            {
                if (tuple.Property.Equals("DisplayedViews"))
                {
                    Dictionary<string, string>.ValueCollection myValues = (Dictionary<string, string>.ValueCollection)App.DisplayedLayouts.Values;
                    string joinedDisplayedViews = string.Join(Environment.NewLine, myValues);
                    tuple.Information = joinedDisplayedViews; 
                    return;
                }
            }
        }
    }
}
