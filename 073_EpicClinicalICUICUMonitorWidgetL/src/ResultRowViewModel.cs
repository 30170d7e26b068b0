using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View Model used to hold a result row, containing the name of the
    /// result row and an observable collection of result columns. Includes methods
    /// for constructing new rows, updating rows, identifying columns in lookback, etc.
    /// </summary>
    public class ResultRowViewModel : ViewModelBase, IGraphableRow, INotifyPropertyChanged
    {

        #region Private Member Variables

        private ComponentObject _row = null;
        private bool _useBaseNames;
        private ResultObject _lastValue;
        private bool _lastValueHasMultipleResults;
        private bool _lastValueHasComment;
        private string _abnormalModifiers;
        private ResultObject _maxValue;

        private bool _maxValueHasComment;
        private bool _maxValueHasMultipleResults;
        private string _maxAbnormalModifiers;

        private TimeSpan _lookbackSpan;
        private int _lookbackHours;
        private bool _hasData;
        private bool _isSelected;
        private SparklineValueEnum _SparklineValue = SparklineValueEnum.Last;

        private GraphVisualizationMode _GraphMode = GraphVisualizationMode.Sparkline;

        private DateTime _UpdatedInstant = DateTime.MinValue;

        #endregion

        #region Properties
        /// <summary>
        /// Collection of result columns to be displayed by the view model.
        /// </summary>
        public ObservableCollection<ResultObject> ResultCols
        {
            // _row is never null after construction; this property passes straight through to the
            // component's list.
            get { return _row.Result; }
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
        /// Display friendly name of the selected value row.
        /// </summary>
        public string RowName
        {
            get
            {
                if (!String.IsNullOrEmpty(_row.DisplayName)) { return _row.DisplayName; }
                return RowID;
            }
        }

        /// <summary>
        /// ID of the row, depending on the display name selection, returns
        /// either the base name or common name of the row.
        /// </summary>
        public string RowID
        {
            get
            {
                // RowID changes if UseBaseNames changes later, while the parent's mapping key
                // stays the old name.
                if (UseBaseNames) { return _row.BaseName; }
                else { return _row.CommonName; }
            }
        }

        /// <summary>
        /// Most recent result point based on the given lookback hours. Null if lookback
        /// hours do not include a result column.
        /// </summary>
        public ResultObject LastValue
        {
            get { return _lastValue; }
            set
            {
                _lastValue = value;
                Notify("LastValue");
                Notify("DisplayedPoint");

                // HasData tracks LastValue only; MaxValue has no effect on filtering.
                if (_lastValue != null)
                {
                    HasData = true;
                }
                else
                {
                    HasData = false;
                }
            }
        }

        /// <summary>
        /// Denotes whether or not the given last value has more than one result at the 
        /// same result time.
        /// </summary>
        public bool LastValueHasMultipleResults
        {
            get { return _lastValueHasMultipleResults; }
            set
            {
                _lastValueHasMultipleResults = value;
                Notify("LastValueHasMultipleResults");
            }
        }

        /// <summary>
        /// Denotes whether or not the given last value has a comment.
        /// </summary>
        public bool LastValueHasComment
        {
            get { return _lastValueHasComment; }
            set
            {
                _lastValueHasComment = value;
                Notify("LastValueHasComment");
            }
        }

        /// <summary>
        /// Denotes whether or not there are other values (comma separated) that
        /// are considered abnormal. Example, Abnormal, Critical, High, etc.
        /// </summary>
        public string AbnormalModifiers
        {
            get { return _abnormalModifiers; }
            set
            {
                _abnormalModifiers = value;
                Notify("AbnormalModifiers");
            }
        }

        /// <summary>
        /// Maximum value from within the lookback range.
        /// </summary>
        public ResultObject MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                Notify("MaxValue");
                Notify("DisplayedPoint");
            }
        }

        /// <summary>
        /// Determines whether or not the maximum value has a comment.
        /// </summary>
        public bool MaxValueHasComment
        {
            get { return _maxValueHasComment; }
            set
            {
                _maxValueHasComment = value;
                Notify("MaxValueHasComment");
            }
        }

        /// <summary>
        /// Denotes whether or not the max value has more than one result at the
        /// same result time.
        /// </summary>
        public bool MaxValueHasMultipleResults
        {
            get { return _maxValueHasMultipleResults; }
            set
            {
                _maxValueHasMultipleResults = value;
                Notify("MaxValueHasMultipleResults");
            }
        }

        /// <summary>
        /// Modifiers under which the max value is considered abnormal.
        /// </summary>
        public string MaxValueAbnormalModifiers
        {
            get { return _maxAbnormalModifiers; }
            set
            {
                _maxAbnormalModifiers = value;
                Notify("MaxValueAbnormalModifiers");
            }
        }

        /// <summary>
        /// The lookback hours to use for display of the most recent results.
        /// This will notify all dependent properties.
        /// </summary>
        public int LookbackHours
        {
            get { return _lookbackHours; }
            set
            {
                _lookbackHours = value;
                // One hour per unit; a negative value makes the window reach into the future, so
                // nothing passes the lookback test.
                _lookbackSpan = new TimeSpan((int)value, 0, 0);
                Notify("LookbackHours");
                // Both derived values depend on the window and must be recomputed when it changes.
                SetLastValue();
                SetMaxValue();
            }
        }

        /// <summary>
        /// synchronized time of when the value was updated
        /// </summary>
        public DateTime UpdatedInstant
        {
            get { return _UpdatedInstant; }
            private set 
            {
                _UpdatedInstant = value;
                Notify("UpdatedInstant");
            }
        }
        #endregion

        #region Hidden Properties
        /// <summary>
        /// Not used for result rows (may remove this). Returns NaN.
        /// </summary>
        public double WarnMin
        {
            get { return Double.NaN; }
        }

        /// <summary>
        /// Not used for result rows (may remove this). Returns NaN.
        /// </summary>
        public double WarnMax
        {
            get { return Double.NaN; }
        }

        /// <summary>
        /// Not used for result rows (may remove this). Returns NaN.
        /// </summary>
        public double WarnMinDia
        {
            get { return Double.NaN; }
        }

        /// <summary>
        /// Not used for result rows (may remove this). Returns NaN.
        /// </summary>
        public double WarnMaxDia
        {
            get { return Double.NaN; }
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
                Notify("DisplayedPoint");
            }
        }

        /// <summary>
        /// The point to display, chosen by the sparkline value.
        /// </summary>
        public IGraphableColumn DisplayedPoint
        {
            get
            {
                switch (SparklineValue)
                {
                    case SparklineValueEnum.Last:
                        return LastValue;
                    case SparklineValueEnum.Max:
                        return MaxValue;
                    default:
                        return LastValue;
                }
            }
        }
        #endregion

        #region Sorting, Filtering, & Graphing Methods/Properties

        /// <summary>
        /// Event fired when the HasData status changes from true/false.
        /// </summary>
        public event EventHandler HasDataChangedEvent;

        /// <summary>
        /// Whether or not this view model has data. Has data is true
        /// when LastValue is not null.
        /// </summary>
        public bool HasData
        {
            get
            {
                return _hasData;
            }
            set
            {
                // The event fires only on a real change; the parent reacts by re-filtering the
                // row.
                if (value != _hasData)
                {
                    _hasData = value;
                    Notify("HasData");
                    if (HasDataChangedEvent != null)
                    {
                        HasDataChangedEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Sorting order of the row. Lower numbers appear at the top of the lists.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// Not implemented, may remove this.
        /// </summary>
        public string RowColor { get; set; }

        /// <summary>
        /// Not implemented, may remove this.
        /// </summary>
        public string RowIcon { get; set; }

        /// <summary>
        /// Not implemented, may remove this.
        /// </summary>
        public string RowIconDia { get; set; }

        /// <summary>
        /// Graph display mode of this row. Defaults to GraphVisualizationMode.Sparkline.
        /// </summary>
        public GraphVisualizationMode GraphMode 
        {
            get
            {
                return _GraphMode;
            }
            set
            {
                _GraphMode = value;
                Notify("GraphMode");
            }
        }
        
        /// <summary>
        /// Not implemented, may remove this. Whether or not this row is selected.
        /// </summary>
        public bool IsSelected 
        { 
            get
            {
                return _isSelected;
            }
            set 
            { 
                _isSelected = value;
            } 
        }

        /// <summary>
        /// Not implemented for Result viewmodels. Returns "ResultCols".
        /// </summary>
        public string DataPointCollectionPropertyName
        {
            get { return "ResultCols"; }
        }

        #endregion

        #region Constructors and Caller Methods

        /// <summary>
        /// View Model used to hold a result row, containing the name of the
        /// result row and an observable collection of result columns. Includes methods
        /// for constructing new rows, updating rows, identifying columns in lookback, etc.
        /// </summary>
        /// <param name="row">Component Object wrapper around a result row</param>
        public ResultRowViewModel(ComponentObject row, DateTime updatedInstant)
        {
            UpdatedInstant = updatedInstant;
            _row = row;
            _row.PropertyChanged += new PropertyChangedEventHandler(_row_PropertyChanged);
            SetLastValue();
            SetMaxValue();
        }

        /// <summary>
        /// Sets the row for the current view model. If a new row is passed in
        /// (a new service object), the default values will update. Updating a
        /// row by merging column data will occur if the row is the same.
        /// </summary>
        /// <param name="row">The row containing the result information.
        /// This should only change if a new service response object has come in.</param>
        public void UpdateRow(ComponentObject row, DateTime updatedInstant)
        {
            UpdatedInstant = updatedInstant;
            if (row != _row)
            {
                if (_row != null)
                {
                    // Removing a new delegate instance works because delegate equality compares
                    // target and method.
                    _row.PropertyChanged -= new PropertyChangedEventHandler(_row_PropertyChanged);
                }
                _row = row;
                _row.PropertyChanged += new PropertyChangedEventHandler(_row_PropertyChanged);
                SetLastValue();
                SetMaxValue();
                // A new component object can change every bound property, so all are re-raised.
                NotifyAll();
            } 
            else 
            {
                SetLastValue();
                SetMaxValue();
            }
        }

        /// <summary>
        /// Sycnhronizes the time of the updated instant for this viewmodel with the given
        /// update instant
        /// </summary>
        public void SyncUpdatedInstant(DateTime newUpdatedInstant)
        {
            UpdatedInstant = newUpdatedInstant;
            SetLastValue();
            SetMaxValue();
        }

        /// <summary>
        /// Determines whether or not a result is above the lookback threshold.
        /// Returns true if the result falls on top of the threshold or above.
        /// </summary>
        /// <param name="col">Result object to check for inclusion within the
        /// lookback time period. This will return false for null values.</param>
        /// <returns>True if the result column is within the lookback time period,
        /// false otherwise. False for a null column.</returns>
        public bool IsColumnInLookback(ResultObject col)
        {
            if (col == null) { return false; }
            // Inclusive bound: a result exactly UpdatedInstant minus lookback is still inside.
            // Example: updated 12:00 with 6 hours includes 06:00.
            if (col.PrioritizedInstant < UpdatedInstant - _lookbackSpan) { return false; }
            return true;
        }

        /// <summary>
        /// Notifies all public properties of this view model.
        /// </summary>
        public override void NotifyAll()
        {
            Notify("ResultCols");
            Notify("RowName");
            Notify("LastValue");
            Notify("LastValueHasComment");
            Notify("LastValueHasMultipleResults");
            Notify("AbnormalModifiers");
            Notify("MaxValue");
            Notify("MaxValueHasComment");
            Notify("MaxValueHasMultipleResults");
            Notify("MaxValueAbnormalModifiers");
            Notify("HasData");
            Notify("LookbackHours");
            Notify("RowColor");
            Notify("RowIcon");
            Notify("GraphMode");
        }

        /// <summary>
        /// Cleans up underlying data objects and bindings.
        /// </summary>
        public override void CleanUp()
        {
            if (_row != null) { _row.PropertyChanged -= new PropertyChangedEventHandler(_row_PropertyChanged); }

        }

        /// <summary>
        /// Fires when any property updates in the component object parent class.
        /// This will renotify all dependent properties as a result to the view model layer.
        /// </summary>
        private void _row_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Notify(e.PropertyName);
        }

        #endregion

        /// <summary>
        /// Sets the last value based on the given lookback hours from the
        /// most recent time. Loops from the end of the collection to the beginning. 
        /// Breaks the look on non-null date/ result values where the most
        /// recent result from now (or the most updated instance) is greater
        /// than the given lookback time span, or if there are no more results.
        /// 
        /// Also uses the most recent collection value to determine if the row
        /// has a comment, or has multiple results. This finds values that are
        /// under the same prioritized result time and determines if the row should
        /// be displayed with these points.
        /// </summary>
        private void SetLastValue()
        {
           // Loop from the end of the collection to the beginning of the collection
            ResultObject newLastValue = null;
            // Scans newest-first, assuming Result is ordered oldest to newest. The first entry
            // with a value or a comment is the candidate; if it is out of the window, no older one
            // is tried.
            for (int i = _row.Result.Count - 1; i >= 0; i--)
            {
                ResultObject col = _row.Result[i];
                if (col != null)
                {
                    if (!String.IsNullOrEmpty(col.ResultComment) || !String.IsNullOrEmpty(col.ResultValue))
                    {
                        // We found a match, validate whether or not it is too far back
                        // Null is not known yet if the point will make the list or is inverse
                        if (col.PrioritizedInstant < UpdatedInstant - _lookbackSpan)
                        {
                            break;
                        }
                        newLastValue = col;
                        break;
                    }
                }
            }
            LastValue = newLastValue;
            // The field is assigned directly, and change is raised once at the end so it is not
            // notified twice.
            _abnormalModifiers = "";
            if (newLastValue != null)
            {
                LastValueHasComment = !String.IsNullOrEmpty(newLastValue.ResultComment);
                // Only a ResultAbnormal of 1 adds the flag; any other value leaves the string
                // empty.
                if (newLastValue.ResultAbnormal == 1)
                {
                    _abnormalModifiers += "Abnormal";
                }

                // Look for data items that match this result time
                // If we found, there are multiple results
                bool hasMultipleResults = false;
                // Looks for another valued result at the same instant as the chosen one, stopping
                // once results leave the window.
                for (int i = _row.Result.Count - 1; i >= 0; i--)
                {
                    ResultObject col = _row.Result[i];
                    if (col != null && !String.IsNullOrEmpty(col.ResultValue))
                    {
                        if (col.PrioritizedInstant < UpdatedInstant - _lookbackSpan) { break; }
                        if (col.PrioritizedInstant == newLastValue.PrioritizedInstant && col != newLastValue)
                        {
                            hasMultipleResults = true;
                            break;
                        }
                    }
                }
                LastValueHasMultipleResults = hasMultipleResults;
                
            } else {
                LastValueHasComment = false;
                LastValueHasMultipleResults = false;
            }
            Notify("AbnormalModifiers");
        }

        /// <summary>
        /// Sets the maximum value from within a lookback time period. Uses the
        /// lookback time to determine a threshold for stepping backwards through the
        /// result collection. The most recent instance is used to set the date lookback
        /// point when backwards timestepping. Additionally it stops once the most
        /// recent item is outside of the lookback range.
        /// 
        /// Also uses the most recent collection value to determine if the row
        /// has a comment, or has multiple results. This finds values that are
        /// under the same prioritized result time and determines if the row should
        /// be displayed with these points.
        /// </summary>
        private void SetMaxValue()
        {
            // Loop from the end of the collection to the beginning of the collection
            ResultObject newMaxValue = null;
            // Starting from Double.MinValue lets any parsed value win, including negatives.
            double maxValue = Double.MinValue;
            double currAttempt;
            for (int i = _row.Result.Count - 1; i >= 0; i--)
            {
                ResultObject col = _row.Result[i];

                if (col != null && !String.IsNullOrEmpty(col.ResultValue))
                {
                    // Null is not known yet if the point will make the list or is inverse
                    if (col.PrioritizedInstant < UpdatedInstant - _lookbackSpan)
                    {
                        break;
                    }
                    // Values that do not parse are skipped; on ties the strict comparison keeps
                    // the newest entry, found first in the backwards scan.
                    if (Double.TryParse(col.ResultValue, out currAttempt) && currAttempt > maxValue)
                    {
                        newMaxValue = col;
                        maxValue = currAttempt;
                    }
                }
            }
            MaxValue = newMaxValue;
            _maxAbnormalModifiers = "";
            if (newMaxValue != null)
            {
                MaxValueHasComment = !String.IsNullOrEmpty(newMaxValue.ResultComment);
                if (newMaxValue.ResultAbnormal == 1)
                {
                    _maxAbnormalModifiers += "Abnormal";
                }
                // Look for data items that match this result time
                // If we found, there are multiple results
                bool hasMultipleResults = false;
                for (int i = _row.Result.Count - 1; i >= 0; i--)
                {
                    ResultObject col = _row.Result[i];
                    if (col != null && !String.IsNullOrEmpty(col.ResultValue))
                    {
                        if (col.PrioritizedInstant < UpdatedInstant - _lookbackSpan) { break; }
                        if (col.PrioritizedInstant == newMaxValue.PrioritizedInstant && col != newMaxValue)
                        {
                            hasMultipleResults = true;
                            break;
                        }
                    }
                }
                MaxValueHasMultipleResults = hasMultipleResults;
            }
            else
            {
                MaxValueHasComment = false;
                MaxValueHasMultipleResults = false;
            }
            Notify("MaxValueAbnormalModifiers");
        }

    }

    /// <summary>
    /// Single row sorter class which takes in a list of strings and returns
    /// the order of the view models base names in the sorted list. If a row is not found
    /// that row is placed at the end of the list.
    /// </summary>
    public class ResultRowSorter : IComparer
    {
        string[] _components;

        /// <summary>
        /// Single row sorter class which takes in a list of strings and returns
        /// the order of the view models base names in the sorted list. If a row is not found
        /// that row is placed at the end of the list.
        /// </summary>
        /// <param name="components">List of common names or base names to sort on.</param>
        public ResultRowSorter(string[] components)
        {
            _components = components;
        }

        /// <summary>
        /// Compares between two rows and determines the sorting order based
        /// on the String[] order given to this UI. If a row is not found, it is placed
        /// at the end of the list.
        /// </summary>
        /// <param name="a">First row to sort</param>
        /// <param name="b">Second row to sort</param>
        /// <returns>1 if a is after b, 0 if the id's are the same
        /// or a and b are not found in the ordering, and -1 if a is before b
        /// in the ordering. 0 if the underlying objects are not ResultRowViewModels.</returns>
        public int Compare(object a, object b)
        {
            // A null component list leaves everything equal, so the view keeps its existing order.
            if (_components == null) { return 0; }

            int retVal = 0;

            ResultRowViewModel x = a as ResultRowViewModel;
            ResultRowViewModel y = b as ResultRowViewModel;

            if (x == null || y == null) { return 0; }

            string rowX = x.RowID.ToLower();
            string rowY = y.RowID.ToLower();

            // Ids are compared case-insensitively, matching the lowercased component list.
            if (rowX.Equals(rowY)) { return 0; }

            // Whichever of the two rows appears first in the list sorts first. If neither is
            // listed they compare equal; if only one is listed, it sorts first.
            for (int i = 0; i < _components.Length; i++)
            {
                // A null entry in the components array throws here.
                if (_components[i].ToLower().Equals(rowX))
                {
                    retVal = -1;
                    break;
                }
                else if (_components[i].ToLower().Equals(rowY))
                {
                    retVal = 1;
                    break;
                }
            }
            return retVal;
        }
    }

}
