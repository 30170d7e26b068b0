using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using DorroRio.TimeZone;
using System;
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// A view model to represent the medications taken over a period of time, this allows us to set the start time
    /// and end time of the medications we want to display
    /// </summary>
    public class MedicationsViewModel : ViewModelBase, IGraph
    {
        #region Temporal Properties

        /// <summary>
        /// Not supported by medications
        /// </summary>
        public long? EndTime { get { return null; } set { } }

        /// <summary>
        /// Not supported by medications
        /// </summary>
        public long? BeginTime { get { return null; } set { } }

        #endregion

        #region IGraphPropertyes

        /// <summary>Gets or sets the column number.</summary>
        public int ColumnNumber { get { return 8; } set{} }
        /// <summary>
        /// These graph options only store the value and raise no change notification.
        /// </summary>
        private bool _useStandardAxis;
        /// <summary>Gets or sets whether to use the standard Y axis values.</summary>
        public bool UseStandardAxis
        {
            get { return _useStandardAxis; }
            set { _useStandardAxis = value; }
        }
        private bool _connectGraphPoints = true;
        /// <summary>Gets or sets whether to connect the points on the line graph.</summary>
        public bool ConnectGraphPoints
        {
            get { return _connectGraphPoints; }
            set { _connectGraphPoints = value; }
        }
        /// <summary>Gets or sets the standard Y axis values.</summary>
        public double[] StandardYAxis { get { return null; } set{} }
        /// <summary>Gets the Graph Min Height.</summary>
        public double GraphMinHeight { get { return 0; } }
        ///<summary>Gets the property name representing the collection of data rows.</summary>
        public string DataRowCollectionPropertyName { get { return nameof(MedicationRows); } }

        #endregion

        private int _LookbackHours;
        ///<summary>The number of hours to look back</summary>
        public int LookbackHours
        {
            get { return _LookbackHours; }
            set
            {
                _LookbackHours = value;
                Notify(nameof(LookbackHours));
            }
        }

        private MedicationStatus _AllowedMedicationStatus;
        private List<MedicationCategories> _AllowedMedicationCategories;

        ///<summary>The allowed medication status to display</summary>
        public MedicationStatus AllowedMedicationStatus
        {
            get { return _AllowedMedicationStatus; }
            set
            {
                _AllowedMedicationStatus = value;
                Notify(nameof(AllowedMedicationStatus));
            }
        }

        ///<summary>The allowed medication category to display</summary>
        public List<MedicationCategories> AllowedMedicationCategories
        {
            // When no categories are set, a fresh empty list is returned, so no medication matches
            // and every row is filtered out. Items added to the returned list are not kept.
            get { return _AllowedMedicationCategories ?? new List<MedicationCategories>(); }
            set
            {
                _AllowedMedicationCategories = value;
                Notify(nameof(AllowedMedicationCategories));
            }
        }

        private ObservableCollection<MedicationRowViewModel> _MedicationRows;
        public ObservableCollection<MedicationRowViewModel> MedicationRows
        {
            get { return _MedicationRows; }
            // Moving the CollectionChanged handler from the old collection to the new one keeps a
            // replaced collection from holding this view model alive and firing on it.
            private set
            {
                // Clean up the connection for change notifications of the old object.
                if (_MedicationRows != null)
                {
                    _MedicationRows.CollectionChanged -= MedicationRows_CollectionChanged;
                }

                // Set and start watching for notifications on the new one
                _MedicationRows = value;
                if (_MedicationRows != null)
                {
                    _MedicationRows.CollectionChanged += MedicationRows_CollectionChanged;
                    // The custom sort is set on the new collection's default view, so it has to be
                    // set again every time the collection is replaced.
                    SetSort();
                }

                // Notify the viewer that there's been a change
                Notify(nameof(MedicationRows));
                Notify(nameof(HasData));
            }
        }

        ///<summary>Determines if there is any data on the table</summary>
        public bool HasData { get { return MedicationRows.Count > 0; } }

        private DateTime _UpdatedInstant = DateTime.MinValue;
        ///<summary>The instant this medication was updated</summary>
        public DateTime UpdatedInstant
        {
            get { return _UpdatedInstant; }
            private set
            {
                _UpdatedInstant = value;
                Notify(nameof(UpdatedInstant));
            }
        }

        private ITimeConverter _TimeZone;
        ///<summary>The time converter to translate dates/times into various time zones</summary>
        public ITimeConverter TimeZone
        {
            get
            {
                // When no converter has been set, this falls back to the current time zone each
                // time it is read.
                if (_TimeZone != null)
                {
                    return _TimeZone;
                }
                return TimeUtilities.CurrentTimeZone;
            }
            set
            {
                _TimeZone = value;
                Notify(nameof(TimeZone));
            }
        }

        /// <summary>Initializes a new instance of the <see cref="MedicationsViewModel" /> class.</summary>
        public MedicationsViewModel()
        {
            MedicationRows = new ObservableCollection<MedicationRowViewModel>();
        }

        /// <summary>Updates the view model, moving the data passed in onto the model</summary>
        /// <param name="data">The data to put onto the model</param>
        public void UpdateViewModel(GetActiveMedicationsResponse data)
        {
            // Clean-up anyone holding on to the rows
            foreach (var row in MedicationRows)
            {
                row.CleanUp();
            }
            MedicationRows.Clear();

            // Work with the data
            if (data == null) { return; }

            UpdatedInstant = TimeUtilities.NowInTimeZone(TimeZone);

            // Row.Status throws on an unknown status string, which leaves the table part-filled
            // and DataUpdated never raised. Rows that fail the filter are dropped without CleanUp.
            foreach (var medication in data.Medications)
            {
                var row = new MedicationRowViewModel(medication);
                if (AllowedMedicationStatus == row.Status && row.MedicationMatchesCategories(AllowedMedicationCategories))
                {
                    MedicationRows.Add(row);
                }
            }

            Notify(nameof(HasData));
            Notify(nameof(MedicationRows));

            // Notify anyone interested that we've updated the model
            if(DataUpdated != null) { DataUpdated(); }
        }

        ///<summary>Event that occurs when our data is updated</summary>
        public event Action DataUpdated;

        /// <summary>Cleans up the current object.</summary>
        public override void CleanUp()
        {
            if (MedicationRows != null)
            {
                foreach (var row in MedicationRows)
                {
                    row.CleanUp();
                }
                MedicationRows.Clear();
                // After this, the HasData getter throws, and UpdateViewModel throws because it
                // loops over MedicationRows.
                MedicationRows = null;
            }
        }

        private void MedicationRows_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Notify(nameof(MedicationRows));
            Notify(nameof(HasData));
        }

        private void SetSort()
        {
            var view = System.Windows.Data.CollectionViewSource.GetDefaultView(MedicationRows) as ListCollectionView;
            if (view != null)
            {
                var sorter = new MedicationRowSorter();
                view.CustomSort = sorter;
            }
        }

  
    }
}
