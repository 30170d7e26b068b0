using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels.Properties;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View model for the layout list sidebar
    /// </summary>
    public class LayoutListViewModel : ViewModelBase
    {
        private ObservableCollection<RecentPatientViewModel> _recentPatients;
        public static List<PatientIdentification> RecentPatientIDs
        {
            get { return _RecentPatientIDs; }
            private set { _RecentPatientIDs = value; }
        }
        /// <summary>
        /// Static, so the recent patient list is shared by every sidebar instance in the process.
        /// </summary>
        private static List<PatientIdentification> _RecentPatientIDs = new List<PatientIdentification>();

        /// <summary>
        /// Upper bound used when trimming the list in AddRecentPatient; it is never set in this
        /// class.
        /// </summary>
        public static int RecentPatientCount { get; set; }

        /// <summary>
        /// The view shows this instead of Recent Patients
        /// when it is not appropriate (user has no recent patients
        /// but has default list, etc.)
        /// </summary>
        private bool _ShowRecentPatients;

        /// <summary>
        /// The ID of the layout that's currently loaded
        /// </summary>
        private string _SelectedLayoutID;

        /// <summary>
        /// The name of the layout that's currently loaded
        /// </summary>
        private string _SelectedLayoutName;

        /// <summary>
        /// The identifier of the patient that's currently loaded
        /// </summary>
        private PatientIdentification _SelectedPatientID;

        private ObservableCollection<AvailableLayoutViewModel> _availableLayouts;

        /// <summary>
        /// Whether or not to show last reviewed times in the view
        /// </summary>
        private bool _ShowLastReviewedTime;

        /// <summary>
        /// Title for the list. If both types are shown,
        /// this becomes the Layouts header
        /// </summary>
        private string _MainTitle;

        /// <summary>
        /// Title for the list if there is a secondary type.
        /// When both are shown, this becomes the recent patients header
        /// </summary>
        private string _SecondTitle;

        /// <summary>
        /// Whether or not to show the second title
        /// </summary>
        private bool _hasSecondTitle;

        /// <summary>
        /// Whether or not there is anything to show in this view
        /// </summary>
        private bool _hasData;

        /// <summary>
        /// Whether or not there are any recent patients to show
        /// </summary>
        private bool _hasRecentPatients;

        /// <summary>
        /// Whether or not there are any layouts to show
        /// </summary>
        private bool _hasLayouts;

        /// <summary>
        /// Whether this sidebar has an active patient loaded
        /// </summary>
        private bool _HasActivePatient;

        /// <summary>
        /// List of recent patients
        /// </summary>
        public ObservableCollection<RecentPatientViewModel> RecentPatients
        {
            get
            {
                return _recentPatients;
            }
            private set
            {
                _recentPatients = value;
                Notify("RecentPatients");
            }
        }

        /// <summary>
        /// Static event: subscribers on any instance are told when the shared recent list changes.
        /// </summary>
        public static event Action RecentPatientsUpdated;

        /// <summary>
        /// Returns the index of the first entry equal to patientID, or -1 when the list is null,
        /// empty or has no match.
        /// </summary>
        static int ContainsRecentPatient(PatientIdentification patientID)
        {
            if (RecentPatientIDs == null || RecentPatientIDs.Count == 0)
            {
                return -1;
            }

            for (int i = 0; i < RecentPatientIDs.Count; i++)
            {
                if (RecentPatientIDs[i]
                             .Equals(patientID))
                {
                    return i;
                }
            }

            return -1;
        }

        public static void AddRecentPatient(PatientIdentification patientIdentifier)
        {
            // Entries without a patient ID are ignored and raise no update event.
            if (string.IsNullOrEmpty(patientIdentifier.PatientID))
            {
                return;
            }

            int patientIndex = ContainsRecentPatient(patientIdentifier);
            // A new patient may push the list over its size; an existing one is moved to the front
            // instead.
            if (patientIndex < 0)
            {
                // Trims one entry at RecentPatientCount only when the list already has more than
                // that many. With a count of 5 and 6 entries, index 5 is dropped and the insert
                // brings it back to 6, so the list can hold one more than RecentPatientCount.
                if (RecentPatientIDs.Count > RecentPatientCount)
                {
                    RecentPatientIDs.RemoveAt(RecentPatientCount);
                }
            }
            else
            {
                // Removing the old position before inserting at the front keeps each patient
                // listed once.
                RecentPatientIDs.RemoveAt(patientIndex);
            }

            // The newest patient is always at index 0.
            RecentPatientIDs.Insert(0, patientIdentifier);

            // Raised on every successful add, even when the patient was already at the front.
            if (RecentPatientsUpdated != null)
            {
                RecentPatientsUpdated();
            }
        }

        public static void ClearRecentPatients()
        {
            RecentPatientIDs.Clear();

            if (RecentPatientsUpdated != null)
            {
                RecentPatientsUpdated();
            }
        }

        public bool ShowRecentPatients
        {
            get
            {
                return _ShowRecentPatients;
            }
            set
            {
                _ShowRecentPatients = value;
                Notify("ShowRecentPatients");
            }
        }

        public string SelectedLayoutID
        {
            get
            {
                return _SelectedLayoutID;
            }
            private set
            {
                _SelectedLayoutID = value;
                Notify("SelectedLayoutID");
            }
        }

        public string SelectedLayoutName
        {
            get
            {
                return _SelectedLayoutName;
            }
            private set
            {
                _SelectedLayoutName = value;
                Notify("SelectedLayoutName");
            }
        }

        public PatientIdentification SelectedPatientID
        {
            get
            {
                return _SelectedPatientID;
            }
            private set
            {
                _SelectedPatientID = value;
                Notify("SelectedPatientID");
            }
        }

        /// <summary>
        /// Selects the patient with the given identifier and
        /// deselects the others
        /// </summary>
        /// <param name="PatientIdentifier">The identifier of the patient to select</param>
        public void SelectPatient(PatientIdentification PatientIdentifier)
        {
            RecentPatientViewModel foundPatient = null;
            // Every row is deselected first; only the first matching row is then selected.
            foreach (RecentPatientViewModel recentPatient in RecentPatients)
            {
                recentPatient.IsSelected = false;
                if (foundPatient == null &&
                    recentPatient.PatientID.Equals(PatientIdentifier))
                {
                    foundPatient = recentPatient;
                }
            }

            if (foundPatient != null)
            {
                foundPatient.IsSelected = true;
            }

            // The selected ID is kept even when no row matches, so a later list refresh can select
            // it.
            SelectedPatientID = PatientIdentifier;
        }

        /// <summary>
        /// Selects the layout with the given ID and deselects the others
        /// </summary>
        /// <param name="ID"></param>
        public void SelectLayout(string ID)
        {
            AvailableLayoutViewModel foundLayout = null;
            foreach (AvailableLayoutViewModel availableLayout in AvailableLayouts)
            {
                availableLayout.IsSelected = false;
                // Matches on OriginalLayoutID, not ID, so a layout stays selected after an
                // override replaces its ID.
                if (foundLayout == null && availableLayout.OriginalLayoutID.Equals(ID))
                {
                    foundLayout = availableLayout;
                }
            }

            if (foundLayout != null)
            {
                foundLayout.IsSelected = true;
                // The name is only updated when a match is found; otherwise the previous name
                // remains.
                SelectedLayoutName = foundLayout.Name;
            }

            // Stored even without a match, so a later refresh can reselect the layout.
            SelectedLayoutID = ID;
        }

        /// <summary>
        /// List of available layouts
        /// </summary>
        public ObservableCollection<AvailableLayoutViewModel> AvailableLayouts
        {
            get
            {
                return _availableLayouts;
            }
            private set
            {
                _availableLayouts = value;
                Notify("AvailableLayouts");
            }
        }

        public bool ShowLastReviewedTime
        {
            get
            {
                return _ShowLastReviewedTime;
            }
            set
            {
                _ShowLastReviewedTime = value;
                Notify("ShowLastReviewedTime");
            }
        }

        public string MainTitle
        {
            get
            {
                return _MainTitle;
            }
            private set
            {
                _MainTitle = value;
                Notify("MainTitle");
            }
        }

        public string SecondTitle
        {
            get
            {
                return _SecondTitle;
            }
            private set
            {
                _SecondTitle = value;
                Notify("SecondTitle");
            }
        }

        public bool HasSecondTitle
        {
            get
            {
                return _hasSecondTitle;
            }
            private set
            {
                _hasSecondTitle = value;
                Notify("HasSecondTitle");
            }
        }

        public bool HasData
        {
            get
            {
                return _hasData;
            }
            private set
            {
                _hasData = value;
                Notify("HasData");
            }
        }

        public bool HasRecentPatients
        {
            get
            {
                return _hasRecentPatients;
            }
            private set
            {
                _hasRecentPatients = value;
                Notify("HasRecentPatients");
            }
        }

        public bool HasLayouts
        {
            get
            {
                return _hasLayouts;
            }
            private set
            {
                _hasLayouts = value;
                Notify("HasLayouts");
            }
        }

        public bool HasActivePatient
        {
            get
            {
                return _HasActivePatient;
            }
            set
            {
                _HasActivePatient = value;
                Notify("HasActivePatient");
            }
        }

        /// <summary>
        /// Contructor
        /// </summary>
        public LayoutListViewModel()
        {
            RecentPatients = new ObservableCollection<RecentPatientViewModel>();
            this.AvailableLayouts = new ObservableCollection<AvailableLayoutViewModel>();
        }

        /// <summary>
        /// Updates the view model based on the information returned
        /// from a GetRecentPatientsResponse
        /// </summary>
        /// <param name="recentPatientsResponse">GetRecentPatientsResponse from server</param>
        public void UpdateViewModel(List<RecentPatientEntry> recentPatientsResponse)
        {
            // Existing rows are cleaned up before being cleared and rebuilt from the response.
            if (RecentPatients != null)
            {
                foreach (RecentPatientViewModel recentPatient in RecentPatients)
                {
                    recentPatient.CleanUp();
                }
            }
            RecentPatients.Clear();
            foreach (RecentPatientEntry patient in recentPatientsResponse)
            {
                RecentPatientViewModel vm = new RecentPatientViewModel(patient);
                // The last reviewed time is only shown for admitted patients, and only when the
                // sidebar enables it.
                vm.ShowLastReviewedTime = ShowLastReviewedTime && vm.IsAdmitted;
                RecentPatients.Add(vm);
            }

            // Reapplies the current selection to the newly built rows.
            SelectPatient(SelectedPatientID);

            if (RecentPatients != null && ShowRecentPatients)
            {
                // Needs more than one entry, so a single recent patient does not count as having
                // recent patients.
                HasRecentPatients = RecentPatients.Count > 1;
            }
            else
            {
                HasRecentPatients = false;
            }

            // HasData and titles depend on HasRecentPatients and HasLayouts, so they must be set
            // after them.
            SetHasData();
            SetTitles();
            NotifyAll();
        }

        /// <summary>
        /// Updates the view model based on the information returned
        /// from a LoadAvailableLayoutsResponse
        /// </summary>
        /// <param name="layouts">LoadAvailableLayoutsResponse from server</param>
        public void UpdateViewModel(LoadAvailableLayoutsResponse layouts)
        {
            //If the table is empty or it returns a null object
            if (layouts == null)
            {
                // A null response is treated as an empty list of layouts.
                layouts = new LoadAvailableLayoutsResponse();
            }

            if (AvailableLayouts != null)
            {
                foreach (AvailableLayoutViewModel availableLayout in AvailableLayouts)
                {
                    availableLayout.CleanUp();
                }
            }
            AvailableLayouts.Clear();
            foreach (AvailableLayouts layout in layouts.AvailableLayouts)
            {
                AvailableLayouts.Add(new AvailableLayoutViewModel(layout));
            }

            SelectLayout(SelectedLayoutID);

            if (AvailableLayouts != null)
            {
                // Needs more than one layout, so a single layout does not count as having layouts
                // to show.
                HasLayouts = AvailableLayouts.Count > 1;
            }
            else
            {
                HasLayouts = false;
            }

            SetHasData();
            SetTitles();
            NotifyAll();
        }

        /// <summary>
        /// Updates the appropriate layouts in this vm using the
        /// information contained in a GetOverrideLayoutsResponse
        /// </summary>
        public void UpdateViewModel(GetOverrideLayoutsResponse overrideLayouts)
        {
            // Each override replaces the state of every layout sharing its OriginalLayoutID;
            // overrides with no match are ignored.
            foreach (AvailableLayouts layout in overrideLayouts.OverrideLayouts)
            {
                foreach (AvailableLayoutViewModel availableLayout in AvailableLayouts)
                {
                    if (layout.OriginalLayoutID == availableLayout.OriginalLayoutID)
                    {
                        availableLayout.UpdateLayout(layout);
                    }
                }
            }

            // Reselects because the override may change the selected layout's name.
            SelectLayout(SelectedLayoutID);

            NotifyAll();
        }

        /// <summary>
        /// Notifies all properties other than HasActivePatient
        /// </summary>
        public override void NotifyAll()
        {
            Notify("HasLayouts");
            Notify("HasRecentPatients");
            Notify("HasData");
            Notify("HasSecondTitle");
            Notify("SecondTitle");
            Notify("MainTitle");
            Notify("ShowLastReviewedTime");
            Notify("AvailableLayouts");
            Notify("SelectedPatientID");
            Notify("SelectedLayoutID");
            Notify("SelectedLayoutName");
            Notify("ShowRecentPatients");
            Notify("RecentPatients");
        }

        /// <summary>
        /// Cleans up and clears the contained view models
        /// </summary>
        public override void CleanUp()
        {
            if (RecentPatients != null)
            {
                foreach (RecentPatientViewModel recentPatient in RecentPatients)
                {
                    recentPatient.CleanUp();
                }
                RecentPatients.Clear();
            }

            if (AvailableLayouts != null)
            {
                foreach (AvailableLayoutViewModel availableLayout in AvailableLayouts)
                {
                    availableLayout.CleanUp();
                }
                AvailableLayouts.Clear();
            }
        }

        /// <summary>
        /// Sets whether or not there are any layouts or recent patients
        /// in this view model
        /// </summary>
        private void SetHasData()
        {
            HasData = HasLayouts || HasRecentPatients;
        }

        /// <summary>
        /// Sets the titles to display based on the state of this view
        /// </summary>
        private void SetTitles()
        {
            // With layouts, they take the main title and recent patients the second; without
            // layouts, the main title falls back to recent patients or the provider header.
            if (HasLayouts)
            {
                MainTitle = Resources.LayoutsSidebarHeader;
                if (HasRecentPatients)
                {
                    SecondTitle = Resources.RecentPatients;
                    HasSecondTitle = true;
                }
                else
                {
                    SecondTitle = string.Empty;
                    HasSecondTitle = false;
                }
            }
            else
            {
                if (HasRecentPatients)
                {
                    MainTitle = Resources.RecentPatients;
                }
                else
                {
                    MainTitle = Resources.ProviderSidebarHeaderText;
                }

                HasSecondTitle = false;
            }
        }
    }
}
