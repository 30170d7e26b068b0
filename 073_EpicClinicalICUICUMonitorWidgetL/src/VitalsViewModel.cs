namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Data;
    using System.Windows.Threading;
    using ICUMonitor.Services;
    using ICUMonitor.Utilities;
    using ServiceObjects;

    /// <summary>
    /// Represents the view model used to display vitals sparklines.
    /// </summary>
    public class VitalsViewModel : Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels.ViewModelBase, IGraph
    {
        /// <summary>
        /// Kept so a later UpdateViewModel call with the same response object only refreshes rows,
        /// while a different object triggers a full teardown and rebuild.
        /// </summary>
        private GetFlowsheetRowsResponse _flowsheetServiceObject;
        /// <summary>
        /// When true, only rows whose ids appear in FlowsheetRowIDs get view models; every other
        /// row in the response is skipped.
        /// </summary>
        private bool _onlyUpdateFilteredRows;
        /// <summary>
        /// Maps RowID to its row view model so repeated updates reuse the existing view model
        /// instead of adding a duplicate to FlowsheetRows.
        /// </summary>
        private Dictionary<string, FlowsheetRowViewModel> _flowsheetMappings;
        private ObservableCollection<FlowsheetRowViewModel> _flowsheetRows;
        private TimeSpan _lookbackSpan;
        private int _lookbackHours;
        private bool _hasData;
        private string[] _flowsheetRowIDs;
        private bool _useStandardAxis;
        private bool _loadUnvalidated;
        private DorroRio.TimeZone.ITimeConverter _TimeZone;
        /// <summary>
        /// Gets or sets the flowsheet rows to display.
        /// </summary>
        public ObservableCollection<FlowsheetRowViewModel> FlowsheetRows
        {
            get { return _flowsheetRows; }

            set
            {
                // The old collection's default view is unhooked from the filter before the swap,
                // so the filter callback stops running on a collection no longer shown.
                ICollectionView oldView = CollectionViewSource
                    .GetDefaultView(_flowsheetRows);
                if (oldView != null)
                {
                    oldView.Filter = null;
                }

                _flowsheetRows = value;
                this.Notify("FlowsheetRows");
                // The new collection's view gets the filter and sorter, then is refreshed.
                SetSortAndFilter();
                RefreshSortAndFilter();
            }
        }

        /// <summary>
        /// Gets or sets the lookback hours.
        /// </summary>
        public int LookbackHours
        {
            get { return _lookbackHours; }

            set
            {
                if (_lookbackHours != value)
                {
                    _lookbackHours = value;
                    // For example, 6 hours gives a 6:00:00 span.
                    _lookbackSpan = new TimeSpan(_lookbackHours, 0, 0);

                    this.Notify("LookbackHours");

                    if (this.FlowsheetRows != null)
                    {
                        // The loop walks the mapping dictionary rather than FlowsheetRows; the two
                        // are filled together in UpdateViewModel.
                        foreach (FlowsheetRowViewModel row in this._flowsheetMappings.Values)
                        {
                            // Each row recomputes its last and max columns when its lookback
                            // changes, which can change its HasData and therefore whether it
                            // shows.
                            row.LookbackHours = this._lookbackHours;
                        }
                    }
                }

                // Runs even when the value is unchanged, so setting the same hours again still
                // re-sorts and re-filters the view.
                this.RefreshSortAndFilter();
            }
        }

        private bool _showUnits = true;

        /// <summary>
        /// Gets or sets a value indicating whether the flowsheet rows should display their units.
        /// </summary>
        public bool ShowUnits
        {
            get { return _showUnits; }

            set
            {
                if (value != _showUnits)
                {
                    _showUnits = value;
                    this.Notify("ShowUnits");

                    if(this.FlowsheetRows != null)
                    {
                        foreach (FlowsheetRowViewModel row in this._flowsheetMappings.Values)
                        {
                            row.ShowUnits = this._showUnits;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether this view model should highlight the last or max column in the view.
        /// </summary>
        public Utilities.SparklineValueEnum SparklineValue
        {
            get { return _SparklineValue; }

            set
            {
                _SparklineValue = value;
                this.Notify("SparklineValue");

                if (this.FlowsheetRows != null)
                {
                    foreach (FlowsheetRowViewModel row in this._flowsheetMappings.Values)
                    {
                        row.SparklineValue = _SparklineValue;
                    }
                }
            }
        }

        private Utilities.SparklineValueEnum _SparklineValue = Utilities.SparklineValueEnum.LastValue;

        /// <summary>
        /// Gets a value indicating whether this view model has flowsheet data to display.
        /// </summary>
        public bool HasData
        {
            get { return _hasData; }

            set
            {
                _hasData = value;                
                this.Notify("HasData");
            }
        }

        /// <summary>
        /// Gets or sets the flowsheet row ids to display.
        /// </summary>
        public string[] FlowsheetRowIDs
        {
            get { return _flowsheetRowIDs; }

            set
            {
                _flowsheetRowIDs = value;
                this.Notify("FlowsheetRowIDs");
                // A new sorter is built from these ids and installed on the view; rows already
                // shown keep the SortOrder they were given when they were created.
                this.SetSortAndFilter();
            }
        }

        /// <summary>
        /// Gets or sets the end time. Always null for vitals.
        /// </summary>
        public long? EndTime
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets or sets the begin time. Always null for vitals.
        /// </summary>
        public long? BeginTime
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets or sets the number of columns to collapse into one.
        /// </summary>
        public int ColumnNumber
        {
            // Fixed at 8 for vitals; the setter ignores any value passed in.
            get { return 8; }
            set { }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use standard axis.
        /// </summary>
        public bool UseStandardAxis
        {
            get { return _useStandardAxis; }
            set { _useStandardAxis = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to connect graph points.
        /// </summary>
        public bool ConnectGraphPoints
        {
            get { return _connectGraphPoints; }
            set { _connectGraphPoints = value; }
        }

        private bool _connectGraphPoints = true;

        /// <summary>
        /// Gets or sets the standard y axis. Always null for vitals.
        /// </summary>
        public double[] StandardYAxis
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets the name of the property of the data.
        /// </summary>
        public string DataRowCollectionPropertyName
        {            
            get { return "FlowsheetRows"; }
        }

        /// <summary>
        /// Gets the graph min height.
        /// </summary>
        public double GraphMinHeight { get { return 0; } }

        /// <summary>
        /// Gets or sets a value indicating whether to load unvalidated vitals.
        /// </summary>
        public bool LoadUnvalidated
        {
            get
            {
                return this._loadUnvalidated;
            }

            set
            {
                this._loadUnvalidated = value;
            }
        }

        /// <summary>
        /// Event that gets raised when UpdateViewModel gets called.
        /// </summary>
        public event Action DataUpdated;

        /// <summary>
        /// Gets or sets the Updated Instant used by this and all child view models.
        /// </summary>
        public System.DateTime UpdatedInstant
        {
            get
            {
                return this._UpdatedInstant;
            }

            private set
            {
                this._UpdatedInstant = value;
                this.Notify("UpdatedInstant");
            }
        }

        private System.DateTime _UpdatedInstant = System.DateTime.MinValue;

        /// <summary>
        /// Gets or sets the time zone for this view model.
        /// If the view model has no time zone, we return the current time zone from the utilities.
        /// </summary>
        public DorroRio.TimeZone.ITimeConverter TimeZone
        {
            get
            {
                if (this._TimeZone != null)
                {
                    return this._TimeZone;
                }
                else
                {
                    return Utilities.TimeUtilities.CurrentTimeZone;
                }
            }

            set
            {
                this._TimeZone = value;
                this.Notify("TimeZone");
            }
        }

        /// <summary>
        /// Gets or sets the filter data event handler.
        /// </summary>
        public static FilterEventHandler Filter
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes static members of the <see cref="VitalsViewModel"/> class.
        /// </summary>
        static VitalsViewModel()
        {
            // A single static handler shared by all instances; it applies the same rule as
            // FilterCallback.
            Filter = new FilterEventHandler(FilterData);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VitalsViewModel"/> class.
        /// </summary>
        /// <param name="onlyUpdateFilteredRows">Whether to only update rows that we generally show in the widget.</param>
        public VitalsViewModel(bool onlyUpdateFilteredRows = true)
            : base()
        {
            this.FlowsheetRows = new ObservableCollection<FlowsheetRowViewModel>();
            _flowsheetMappings = new Dictionary<string, FlowsheetRowViewModel>();
            this.LoadUnvalidated = true;
            _onlyUpdateFilteredRows = onlyUpdateFilteredRows;
            // Done after FlowsheetRowIDs may still be null, so the sorter is built with null ids
            // and treats every pair of rows as equal until the ids are set.
            this.SetSortAndFilter();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VitalsViewModel"/> class.
        /// </summary>
        /// <param name="data">Get flowsheet rows response.</param>
        public VitalsViewModel(GetFlowsheetRowsResponse data)
            : base()
        {
            this.FlowsheetRows = new ObservableCollection<FlowsheetRowViewModel>();
            _flowsheetMappings = new Dictionary<string, FlowsheetRowViewModel>();
            _onlyUpdateFilteredRows = true;
            // The data is loaded before the filter and sorter are installed. UpdateViewModel
            // builds a List from FlowsheetRowIDs, treating null ids as an empty list.
            this.UpdateViewModel(data);
            this.SetSortAndFilter();
        }

        /// <summary>
        /// Update or initialize a vitals view model.
        /// </summary>
        /// <param name="data">GetFlowsheetRowsResponse object.</param>
        public void UpdateViewModel(GetFlowsheetRowsResponse data)
        {
            if (data == null)
            {
                return;
            }

            // The check is by reference: the same response object means an in-place refresh, and a
            // different one means all existing rows are discarded.
            if(data != _flowsheetServiceObject)
            {
                foreach (FlowsheetRowViewModel row in this._flowsheetRows)
                {
                    // Unsubscribing and cleaning up before Clear means discarded rows no longer
                    // raise HasDataChanged here and no longer listen to their old service rows.
                    row.HasDataChangedEvent -= row_HasDataChanged;
                    row.CleanUp();
                }

                if (_flowsheetServiceObject != null)
                {
                    _flowsheetServiceObject.PropertyChanged -= _flowsheetServiceObject_PropertyChanged;
                }

                _flowsheetServiceObject = data;
                _flowsheetServiceObject.PropertyChanged += _flowsheetServiceObject_PropertyChanged;
                this._flowsheetRows.Clear();
                this._flowsheetMappings.Clear();
            }

            // This one instant is passed to every row so that all rows measure their lookback
            // window from the same "now".
            UpdatedInstant = TimeUtilities.NowInTimeZone(this.TimeZone);
            // Null FlowsheetRowIDs are treated as an empty list.
            var _flowsheetIds = new List<string>(this.FlowsheetRowIDs ?? new string[0]);

            foreach (FlowsheetRow row in _flowsheetServiceObject.FlowsheetValues)
            {
                if(!_onlyUpdateFilteredRows || _flowsheetIds.Contains(row.RowID))
                {
                    if (_flowsheetMappings.ContainsKey(row.RowID))
                    {
                        _flowsheetMappings[row.RowID].UpdateRow(row, LoadUnvalidated, UpdatedInstant);
                    }
                    else
                    {
                        FlowsheetRowViewModel flowsheetRowVM = new FlowsheetRowViewModel(row, LoadUnvalidated, UpdatedInstant);
                        flowsheetRowVM.HasDataChangedEvent += row_HasDataChanged;
                        // A row not in the id list gets SortOrder -1; this happens only when
                        // _onlyUpdateFilteredRows is false.
                        flowsheetRowVM.SortOrder = _flowsheetIds.IndexOf(flowsheetRowVM.RowID);
                        flowsheetRowVM.LookbackHours = this.LookbackHours;
                        flowsheetRowVM.ShowUnits = this.ShowUnits;
                        flowsheetRowVM.SparklineValue = this.SparklineValue;
                        _flowsheetMappings.Add(flowsheetRowVM.RowID, flowsheetRowVM);
                        // The row is added to the mapping and to the collection together; the two
                        // must stay in step for the update and cleanup loops.
                        this.FlowsheetRows.Add(flowsheetRowVM);
                    }
                }                
            }

            // HasData is recomputed after every row is added or updated; it is true if any row has
            // data.
            SetHasData();

            if (DataUpdated != null)
            {
                DataUpdated();
            }
        }

        /// <summary>
        /// Forces any content on this view model or its sub-view models to update the updated instant.
        /// </summary>
        /// <param name="newUpdatedInstant">The datetime which should replace any existing updated instant.</param>
        public void SyncUpdatedInstant(DateTime newUpdatedInstant)
        {
            // Each row then recomputes its lookback window from the new instant.
            UpdatedInstant = newUpdatedInstant;
            
            foreach (FlowsheetRowViewModel row in this._flowsheetMappings.Values)
            {
                row.SyncUpdatedInstant(newUpdatedInstant);
            }
        }

        /// <summary>
        /// Notifies all properties.
        /// </summary>
        public override void NotifyAll()
        {
            this.Notify("FlowsheetRows");
            this.Notify("LookbackHours");
            this.Notify("ShowUnits");
            this.Notify("FlowsheetRowIDs");
            this.Notify("AccordionIdentifier");
            this.Notify("AccordionParameters");
            this.Notify("ResultDetailsIdentifier");
            this.Notify("HasData");
        }

        /// <summary>
        /// Cleans up the flowsheet rows and event subscriptions.
        /// </summary>
        public override void CleanUp()
        {
            if (_flowsheetRows != null) 
            {
                foreach (FlowsheetRowViewModel row in _flowsheetRows)
                {
                    row.HasDataChangedEvent -= row_HasDataChanged;
                    row.CleanUp();
                }
                this.FlowsheetRows.Clear();
                ICollectionView oldView = CollectionViewSource.GetDefaultView(this.FlowsheetRows);
                if (oldView != null)
                {
                    oldView.Filter = null;
                }
            }

            if (_flowsheetServiceObject != null)
            {
                _flowsheetServiceObject.PropertyChanged -= _flowsheetServiceObject_PropertyChanged;
            }

            if (_flowsheetMappings != null)
            {
                this._flowsheetMappings.Clear();
            }
        }

        private void row_HasDataChanged(object sender, EventArgs e)
        {
            SetHasData();

            FlowsheetRowViewModel row = sender as FlowsheetRowViewModel;
            // The Contains check skips rows that fire before they are added or after they are
            // removed.
            if (row != null && this.FlowsheetRows.Contains(row))
            {
                // if the row is in the collection view we remove and readd
                // this is necessary because the data template determines stuff like the background color
                // at load time and that never changes once loaded.  Removing and readding
                // also properly sorts the row
                this.FlowsheetRows.Remove(row);
                // Re-adding creates a new container for the row, so templates that read values
                // only once at load re-evaluate them, and the custom sort places the row again.
                this.FlowsheetRows.Add(row);
            }
        }

        private void SetHasData()
        {
            // Stops at the first row with data; an empty collection gives false.
            foreach (FlowsheetRowViewModel row in this.FlowsheetRows)
            {
                if (row.HasData == true)
                {
                    this.HasData = true;
                    return;
                }
            }

            this.HasData = false;
        }

        private void SetSortAndFilter()
        {
            ICollectionView view = CollectionViewSource.GetDefaultView(FlowsheetRows);
            // force ShouldDisplay attached property to be recalculated properly 
            // at runtime when we might receive new data
            if (view != null)
            {
                // Rows without a last column, or without data, are hidden; see FilterCallback.
                view.Filter = new Predicate<object>(FilterCallback);
            }
            var collectionView = CollectionViewSource.GetDefaultView(this.FlowsheetRows) as ListCollectionView;
            if (collectionView != null)
            {
                // The sorter holds the id array as it is at this moment; a later id change needs
                // another call here.
                var sorter = new FlowsheetRowSorter(this._flowsheetRowIDs);
                collectionView.CustomSort = sorter;
            }
        }

        private void RefreshSortAndFilter()
        {
            var collectionView = CollectionViewSource.GetDefaultView(this.FlowsheetRows) as ListCollectionView;
            if (collectionView != null)
            {
                collectionView.Refresh();
            }
        }

        private void _flowsheetServiceObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.Notify(e.PropertyName);
        }

        /// <summary>
        /// Decides whether an item should be displayed or not.
        /// </summary>
        /// <param name="item">The item, FlowsheetRowViewModel.</param>
        /// <returns>Returns a value decides whether an item should be displayed or not.</returns>
        public static bool FilterCallback(object item)
        {
            FlowsheetRowViewModel row = item as FlowsheetRowViewModel;
            // A row is shown only if it has a last column within the lookback window.
            if (row == null || row.LastColumn == null)
            {
                return false;
            }
            if (!row.HasData)
            {
                return false;
            }
            return true;
        }

        private static void FilterData(object o, FilterEventArgs e)
        {
            if (FilterCallback(e.Item))
            {
                e.Accepted = true;
            }
            else
            {
                e.Accepted = false;
            }
        }
    }
}
