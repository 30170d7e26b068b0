using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using JetBrains.Annotations;
using DorroRio.TimeZone;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View Model used to hold result rows and methods for updating results. Includes filter
    /// and sorting methods associated with these rows. Result types are selected to display based
    /// on a given <c>ResultComponents</c>.
    /// 
    /// Includes configurable settings for displaying sparkline type, lookback time, displaying
    /// multiple components per row, and sorting components on a given list of components.
    /// </summary>
    public class ResultsViewModel : ViewModelBase, IGraph, INotifyPropertyChanged
    {

        #region Private Member Variables

        private GetLabResultsResponse _resultServiceObject = null;
        private Dictionary<string, ResultRowViewModel> _resultMappings = null;
        
        private ObservableCollection<ResultRowViewModel> _resultRows = null;

        private TimeSpan _lookbackSpan;
        private int _lookbackHours;
        private bool _hasData;
        private bool _useBaseNames;
        private string[] _resultComponents;
        private SparklineValueEnum _SparklineValue = SparklineValueEnum.Last;
        private bool _useStandardAxis;
        private bool _connectGraphPoints = true;
        private ITimeConverter _TimeZone = null;
        #endregion

        #region Public Facing Properties

        /// <summary>
        /// Result Row Collection. Assigning a new observable collection will apply the filter
        /// events to that collection and refresh the sort and filter methods with the new data. Make
        /// sure that all SetLastValue methods and necessary constructing is completed on
        /// the rows before updating this collection.
        /// </summary>
        public ObservableCollection<ResultRowViewModel> ResultRows
        {
            get { return _resultRows; }
            set
            {
                // Remove previous filter
                ICollectionView cv = CollectionViewSource.GetDefaultView(_resultRows);
                if (cv != null) { cv.Filter = null; }
                // Assign new row values
                _resultRows = value;
                Notify("ResultRows");
                // Apply new filter and sort values
                SetSortAndFilter();
                RefreshSortAndFilter();
            }
        }

        /// <summary>
        /// Sets a new lookback time to display result values on. Updates all
        /// notifications that are dependent on this value. Will also notify other
        /// dependent properties when the result collection changes.
        /// </summary>
        public int LookbackHours
        {
            get
            {
                return _lookbackHours;
            }
            set
            {
                // Rows are only updated on a real change, but the view is refreshed on every
                // assignment.
                if (_lookbackHours != value)
                {
                    _lookbackHours = value;
                    // Kept in step with LookbackHours; one hour per unit.
                    _lookbackSpan = new TimeSpan(_lookbackHours, 0, 0);
                    Notify("LookbackHours");
                    // If any changes have been made
                    if (ResultRows != null)
                    {
                        // Iterates the mapping rather than ResultRows; both hold the same rows
                        // since UpdateViewModel adds to them together.
                        foreach (ResultRowViewModel row in _resultMappings.Values)
                        {
                            row.LookbackHours = _lookbackHours;
                        }
                    }
                }
                RefreshSortAndFilter();
            }
        }

        /// <summary>
        /// The value to display on the graphs for graphed values. This only applies when the graph
        /// is in sparkline mode.
        /// </summary>
        public SparklineValueEnum SparklineValue
        {
            get { return _SparklineValue; }
            set
            {
                _SparklineValue = value;
                Notify("SparklineValue");
                if (ResultRows != null)
                {
                    foreach (ResultRowViewModel row in _resultMappings.Values)
                    {
                        row.SparklineValue = _SparklineValue;
                    }
                }
            }
        }

        /// <summary>
        /// Whether or not any result rows have data in their collections.
        /// </summary>
        public bool HasData 
        { 
            get
            {
                return _hasData;
            }
            set
            {
                _hasData = value;
                Notify("HasData");
            }
        }

        /// <summary>
        /// Whether or not to use base names, instead of common names
        /// for selecting results and displaying names of results.
        /// </summary>
        public bool UseBaseNames 
        {
            get
            {
                return _useBaseNames;
            }
            set
            {
                _useBaseNames = value;
                Notify("UseBaseNames");
            }
        }
    
        /// <summary>
        /// Sets the result components to use to filter out rows and result values.
        /// The sorting will also be updated/refreshed when this value changes. Values
        /// in this array will be converted to all lower case before performing sort and
        /// filter operations.
        /// </summary>
        public string[] ResultComponents 
        {
            get
            {
                return _resultComponents;
            }
            set
            {
                // The caller's array is lowercased in place, so the change is visible to whoever
                // passed it.
                _resultComponents = value;
                if (_resultComponents != null)
                {
                    for (int i = 0; i < _resultComponents.Length; i++)
                    {
                        if (!String.IsNullOrEmpty(_resultComponents[i]))
                        {
                            _resultComponents[i] = _resultComponents[i].ToLower();
                        }
                    }
                }
                Notify("ResultComponents");
                // A new sorter is built from the new array, so the view's ordering follows the new
                // component list.
                SetSortAndFilter();
            }
        }
        #endregion

        #region Hidden Properties

        /// <summary>
        /// Not applicable for results (may remove this). Please leave empty
        /// </summary>
        public long? EndTime
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// Not applicable for results (may remove this). Please leave empty
        /// </summary>
        public long? BeginTime
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// Not applicable for results (may remove this). Please leave blank but visible.
        /// </summary>
        public int ColumnNumber
        {
            get { return 8; }
            set { }
        }
        /// <summary>
        /// Not applicable to results (may remove this).  Present as to fulfill Graph 
        /// requirement. Please leave blank but visible.
        /// </summary>
        public bool UseStandardAxis
        {
            get
            {
                return _useStandardAxis;
            }
            set
            {
                _useStandardAxis = value;
            }
        }
        /// <summary>
        /// Not applicable to results (may remove this).  Present as to fulfill Graph 
        /// requirement. Please leave blank but visible.
        /// </summary>
        public bool ConnectGraphPoints
        {
            get
            {
                return _connectGraphPoints;
            }
            set
            {
                _connectGraphPoints = value;
            }
        }
        /// <summary>
        /// Not applicable to results (may remove this).  Present as to fulfill Graph 
        /// requirement. Please leave blank.
        /// </summary>
        public double[] StandardYAxis
        {
            get { return null; }
            set {  }
        }
        /// <summary>
        /// Returns the collection name for the data rows in this object.
        /// </summary>
        public string DataRowCollectionPropertyName
        {
            get { return "ResultRows"; }
        }
        /// <summary>
        /// Not applicable for results (may remove this). Please leave as 0.0
        /// </summary>
        public double GraphMinHeight
        {
            get { return 0.0; }
        }

        #endregion

        #region Event Properties

        /// <summary>
        /// Event invoked when data has been updated through the UpdateViewModel call.
        /// </summary>
        public event System.Action DataUpdated;

        #endregion

        /// <summary>
        /// Synchronized time of updated instant
        /// </summary>
        private DateTime _UpdatedInstant = DateTime.MinValue;
        
        public DateTime UpdatedInstant
        {
            get { return _UpdatedInstant; }
            private set 
            { 
                _UpdatedInstant = value;
                Notify("UpdatedInstant");
            }
        }

        /// <summary>
        /// Onetime local time zone converter to allow timestamping vitals in different time zones for global viewing
        /// </summary>
        public ITimeConverter TimeZone
        {
            get 
            {
                if (_TimeZone != null) { return _TimeZone; }
                return TimeUtilities.CurrentTimeZone;
            }
            set
            {
                _TimeZone = value;
                Notify("TimeZone");
            }
        }

        #region Constructors/Static methods/Static members

        /// <summary>
        /// View Model used to hold result rows and methods for updating results. Includes filter
        /// and sorting methods associated with these rows. Result types are selected to display based
        /// on a given <c>ResultComponents</c>.
        /// 
        /// Includes configurable settings for displaying sparkline type, lookback time, displaying
        /// multiple components per row, and sorting components on a given list of components.
        /// </summary>
        public ResultsViewModel()
        {
            ResultRows = new ObservableCollection<ResultRowViewModel>();
            _resultMappings = new Dictionary<string, ResultRowViewModel>();
            SetSortAndFilter();
        }

        /// <summary>
        /// View Model used to hold result rows and methods for updating results. Includes filter
        /// and sorting methods associated with these rows. Result types are selected to display based
        /// on a given <c>ResultComponents</c>.
        /// 
        /// Includes configurable settings for displaying sparkline type, lookback time, displaying
        /// multiple components per row, and sorting components on a given list of components.
        /// </summary>
        /// <param name="data">A predefined measures service object filled with results.</param>
        public ResultsViewModel(GetLabResultsResponse data)
        {
            ResultRows = new ObservableCollection<ResultRowViewModel>();
            _resultMappings = new Dictionary<string, ResultRowViewModel>();
            UpdateViewModel(data);
            // Set again after UpdateViewModel since the constructor has no components yet; the
            // sorter takes ResultComponents as it is now.
            SetSortAndFilter();
        }

        /// <summary>
        /// Filters out rows that are not meant to be displayed. This is
        /// passed directly into the collection view source.
        /// </summary>
        /// <param name="item">Result row item to filter</param>
        /// <returns>Whether or not to accept this item. False if the item is
        /// to be filtered out.</returns>
        public static bool FilterCallback(object item)
        {
            ResultRowViewModel row = item as ResultRowViewModel;
            // Rows with no value inside the lookback window are hidden.
            if (row == null || row.LastValue == null) { return false; }
            if (!row.HasData) { return false; }
            return true;
        }

        /// <summary>
        /// Filter local for ResultRows
        /// </summary>
        public static FilterEventHandler Filter { get; private set; }

        /// <summary>
        /// Sets the filter and sets accepted to false if the item should be filtered (removed), otherwise
        /// leaves the value for accepted unmodified.
        /// </summary>
        /// <param name="o">Sender object</param>
        /// <param name="e">Event arguments containing the result view model to determine
        /// filtering.</param>
        private static void FilterData(object o, FilterEventArgs e)
        {
            // The handler sets Accepted to false as well as true, so it overrides any earlier
            // filter's rejection.
            if (FilterCallback(e.Item))
            {
                e.Accepted = true;
            } else {
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Static filter event handler.
        /// </summary>
        static ResultsViewModel()
        {
            Filter = new FilterEventHandler(FilterData);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Updates all result row view models with new data. This should mostly occur when new
        /// data is pulled from the server. This will remove the underlying result and measures
        /// service objects if a new service object is passed in. It should not shift or update
        /// result columns otherwise.
        /// </summary>
        /// <param name="data">A results object filled with components.</param>
        public void UpdateViewModel(GetLabResultsResponse data)
        {
            if (data == null) { return; }

            // All rows built or updated in this call share this instant as their lookback
            // reference.
            UpdatedInstant = TimeUtilities.NowInTimeZone(TimeZone);
            // Make sure this is a new service object
            if (data != _resultServiceObject || !data.ComponentsAppend)
            {
                foreach (ResultRowViewModel row in _resultRows)
                {
                    // Rows are unhooked before clearing so a discarded row cannot raise HasData
                    // changes into this view model.
                    row.HasDataChangedEvent -= row_HasDataChanged;
                    row.CleanUp();
                }
                if (_resultServiceObject != null)
                {
                    _resultServiceObject.PropertyChanged -= _resultServiceObject_PropertyChanged;
                }

                _resultServiceObject = data;
                _resultServiceObject.PropertyChanged += new PropertyChangedEventHandler(_resultServiceObject_PropertyChanged);

                _resultRows.Clear();
                _resultMappings.Clear();
            }


            foreach (ComponentObject retRow in _resultServiceObject.Components)
            {
                string rowName = retRow.CommonName;
                if (UseBaseNames)
                {
                    rowName = retRow.BaseName;
                }

                // A null ResultComponents array selects no rows.
                // Names are lowercased, matching the lowercased setter values.
                List<string> ResultNames = new List<string>(ResultComponents ?? new string[0]);

                if (ResultNames.Contains(rowName.ToLower()))
                {
                    // Using base name (case insensitive)
                    if (_resultMappings.ContainsKey(rowName))
                    {
                        _resultMappings[rowName].UpdateRow(retRow, UpdatedInstant);
                    }
                    else
                    {
                        ResultRowViewModel newRow = new ResultRowViewModel(retRow, UpdatedInstant);
                        newRow.UseBaseNames = UseBaseNames;
                        newRow.HasDataChangedEvent += row_HasDataChanged;
                        // SortOrder is the row's position in ResultComponents; it is -1 only if
                        // absent, which the Contains check above excludes.
                        newRow.SortOrder = ResultNames.IndexOf(newRow.RowID.ToLower());
                        newRow.LookbackHours = LookbackHours;
                        newRow.SparklineValue = SparklineValue;
                        // Dictionary.Add throws on a duplicate RowID; ContainsKey above guards
                        // that as long as UseBaseNames stays unchanged between the two.
                        _resultMappings.Add(newRow.RowID, newRow);
                        ResultRows.Add(newRow);
                    }
                }
            }

            SetHasData();

            // Update refreshes do not fire events for reconstructing and updating of rows
            if (DataUpdated != null)
            {
                DataUpdated();
            }
        }

        /// <summary>
        /// Synchronizes the update time among the viewmodel and all
        /// row viewmodels to a single updated instance, and re-Notifies any
        /// changes that were a result of the sync.
        /// </summary>
        public void SyncUpdatedInstant(DateTime newUpdatedInstant)
        {
            UpdatedInstant = newUpdatedInstant;
            foreach (ResultRowViewModel row in _resultMappings.Values)
            {
                row.SyncUpdatedInstant(newUpdatedInstant);
            }
        }

        /// <summary>
        /// Notifies all values, including LookbackHours, Rows, and result columns
        /// in the data objects.
        /// 
        /// Summary properties may not update in the view model or may produce
        /// unforeseen results. This should be used for complete updating.
        /// </summary>
        public override void NotifyAll()
        {
            Notify("ResultRows");
            Notify("LookbackHours");
            Notify("ResultComponents");
            Notify("HasData");
        }

        /// <summary>
        /// Cleans up data objects and properties associated with this view model.
        /// </summary>
        public override void CleanUp()
        {
            if (_resultRows != null)
            {
                foreach (ResultRowViewModel row in _resultRows)
                {
                    row.HasDataChangedEvent -= row_HasDataChanged;
                    row.CleanUp();
                }
                ResultRows.Clear();
                ICollectionView cv = CollectionViewSource.GetDefaultView(ResultRows);
                if (cv != null)
                {
                    cv.Filter = null;
                }
            }
            if (_resultServiceObject != null)
            {
                _resultServiceObject.PropertyChanged -= _resultServiceObject_PropertyChanged;
            }
            if (_resultMappings != null)
            {
                _resultMappings.Clear();
            }
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Fires when a row updates. Will rebuild the result row collection
        /// and refresh the collection view.
        /// </summary>
        private void row_HasDataChanged(object sender, EventArgs e)
        {
            SetHasData();
            ResultRowViewModel row = sender as ResultRowViewModel;
            // Removing and re-adding makes the collection view re-run its filter and sort for this
            // row.
            if (row != null && ResultRows.Contains(row))
            {
                ResultRows.Remove(row);
                ResultRows.Add(row);
            }
        }

        /// <summary>
        /// Sets the has data property based on if any of the rows have
        /// data in their result rows.
        /// </summary>
        private void SetHasData()
        {
            // HasData is true as soon as any row has data; an empty collection gives false.
            foreach (ResultRowViewModel row in ResultRows)
            {
                if (row.HasData)
                {
                    HasData = true;
                    return;
                }
            }
            HasData = false;
        }

        /// <summary>
        /// Fires when the use base names property changes. Will refresh the
        /// sort/filter method and rebuild the observable collection.
        /// </summary>
        private void SetSortAndFilter()
        {
            ICollectionView cv  = CollectionViewSource.GetDefaultView(ResultRows);
            if (cv != null)
            {
                // GetDefaultView returns the view for the current ResultRows instance, so this
                // must run again after the collection is replaced.
                cv.Filter = FilterCallback;
            }
            ListCollectionView lcv = CollectionViewSource.GetDefaultView(ResultRows) as ListCollectionView;
            if (lcv != null)
            {
                // The sorter holds the array reference, so later in-place edits to
                // ResultComponents affect ordering.
                ResultRowSorter sorter = new ResultRowSorter(ResultComponents);
                lcv.CustomSort = sorter;
            }
        }

        /// <summary>
        /// Refreshes the sorting and filtering methods associated with
        /// the collection views.
        /// </summary>
        private void RefreshSortAndFilter()
        {
            ListCollectionView lcv = CollectionViewSource.GetDefaultView(ResultRows) as ListCollectionView;
            if (lcv != null)
            {
                lcv.Refresh();
            }
        }

        /// <summary>
        /// Notifies dependent view models, triggered only when the _resultServiceObject
        /// takes a value.
        /// </summary>
        private void _resultServiceObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names from the response object are re-raised under the same name on this
            // view model.
            Notify(e.PropertyName);
        }
        #endregion

    }
}
