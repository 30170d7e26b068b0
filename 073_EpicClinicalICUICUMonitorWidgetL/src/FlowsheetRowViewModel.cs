namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using ICUMonitor.Utilities;
    using ServiceObjects;

    /// <summary>
    /// Represents the view model for FlowsheetRow service object.
    /// </summary>
    public class FlowsheetRowViewModel : Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels.ViewModelBase, IGraphableRow
    {
        /// <summary>
        /// Left null unless unvalidated columns are filtered out; in that case the getter falls
        /// back to the service row's own columns.
        /// </summary>
        private ObservableCollection<FlowsheetCol> _flowsheetCols;
        private string _RowColor;
        private string _RowIcon;
        private int _SortOrder;
        
        /// <summary>
        /// Gets or sets the flowsheet column.
        /// </summary>
        public ObservableCollection<FlowsheetCol> FlowsheetCols
        {
            get
            {
                if (_flowsheetCols == null)
                {
                    // The service row's live collection is returned, so changes to it appear here
                    // without a copy.
                    return this._row.FlowsheetCols;
                }
                return this._flowsheetCols;
            }

            private set { this._flowsheetCols = value; }
        }

        /// <summary>
        /// Gets the key for this FlowsheetRow.
        /// </summary>
        public string Key
        {
            get
            {
                return this._row.Key;
            }
        }

        /// <summary>
        /// Gets the record name for this FlowsheetRow.
        /// </summary>
        public string RecordName
        {
            get
            {
                return this._row.RecordName;
            }
        }

        /// <summary>
        /// Gets the flowsheet row id for this FlowsheetRow.
        /// </summary>
        public string RowID
        {
            get
            {
                return this._row.RowID;
            }
        }

        /// <summary>
        /// Gets the row name for this FlowsheetRow.
        /// </summary>
        public string RowName
        {
            get
            {
                return this._row.RowName;
            }
        }

        /// <summary>
        /// Gets the row status for this FlowsheetRow.
        /// </summary>
        public string RowStatus
        {
            get
            {
                return this._row.RowStatus;
            }
        }

        /// <summary>
        /// Gets the instant that the status was last updated.
        /// </summary>
        public System.DateTime RowStatusUpdateInstant
        {
            get
            {
                return _row.RowStatusUpdateInstant;
            }
        }

        /// <summary>
        /// Gets the row type for this FlowsheetRow.
        /// </summary>
        public string RowType
        {
            get
            {
                return this._row.RowType;
            }
        }

        /// <summary>
        /// Gets the units for this FlowsheetRow.
        /// </summary>
        public string Units
        {
            get
            {
                return this._row.Units;
            }
        }

        /// <summary>
        /// Gets the max warn value for this FlowsheetRow.
        /// </summary>
        public double WarnMax
        {
            get
            {
                // An empty or unparseable limit gives NaN, which compares false with every number,
                // so any check against it never fires. The same applies to the three limits below.
                if (string.IsNullOrEmpty(this._row.WarnMax))
                {
                    return double.NaN;
                }
                double result;
                // TryParse uses the current culture, so a decimal separator that does not match
                // the culture makes the limit NaN.
                if (!double.TryParse(this._row.WarnMax, out result))
                {
                    result = double.NaN;
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the max warn dia value for this FlowsheetRow.
        /// </summary>
        public double WarnMaxDia
        {
            get
            {
                if (string.IsNullOrEmpty(this._row.WarnMaxDia))
                {
                    return double.NaN;
                }
                double result;
                if (!double.TryParse(this._row.WarnMaxDia, out result))
                {
                    result = double.NaN;
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the min warn value for this FlowsheetRow.
        /// </summary>
        public double WarnMin
        {
            get
            {
                if (string.IsNullOrEmpty(this._row.WarnMin))
                {
                    return double.NaN;
                }
                double result;
                if (!double.TryParse(this._row.WarnMin, out result))
                {
                    result = double.NaN;
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the min warn dia value for this FlowsheetRow.
        /// </summary>
        public double WarnMinDia
        {
            get
            {
                if (string.IsNullOrEmpty(this._row.WarnMinDia))
                {
                    return double.NaN;
                }
                double result;
                if (!double.TryParse(this._row.WarnMinDia, out result))
                {
                    result = double.NaN;
                }
                return result;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this view model should display its last or max column in the view.
        /// </summary>
        public Utilities.SparklineValueEnum SparklineValue
        {
            get { return _SparklineValue; }

            set
            {
                _SparklineValue = value;
                this.Notify("SparklineValue");
                this.Notify("DisplayedPoint");
            }
        }

        private Utilities.SparklineValueEnum _SparklineValue = Utilities.SparklineValueEnum.LastValue;

        /// <summary>
        /// Gets the graphable column to display.
        /// </summary>
        public IGraphableColumn DisplayedPoint
        {
            get
            {
                switch (this.SparklineValue)
                {
                    case Utilities.SparklineValueEnum.MaxValue:
                        return this.MaxColumn;

                    case Utilities.SparklineValueEnum.LastValue:
                    default:
                        return LastColumn;
                }
            }
        }

        /// <summary>
        /// Gets or sets the row color for this FlowsheetRow.
        /// </summary>
        public string RowColor
        {
            get
            {
                if (string.IsNullOrEmpty(this._RowColor))
                {
                    // A locally set color wins; an empty string falls back to the service row's
                    // color.
                    return this._row.RowColor;
                }

                return this._RowColor;
            }

            set
            {
                this._RowColor = value;
                this.Notify("RowColor");
            }
        }

        /// <summary>
        /// Gets or sets the row icon for this FlowsheetRow.
        /// </summary>
        public string RowIcon
        {
            get
            {
                if (string.IsNullOrEmpty(this._RowIcon))
                {
                    return this._row.RowIcon;
                }

                return this._RowIcon;
            }

            set
            {
                this._RowIcon = value;
                this.Notify("RowIcon");
            }
        }

        /// <summary>
        /// Gets the row icon for this flowsheet row for display on the Mixed Station Dia.
        /// </summary>
        public string RowIconDia
        {
            get
            {
                // Shares the local _RowIcon override with RowIcon; only the fallback differs.
                if(string.IsNullOrEmpty(this._RowIcon))
                {
                    return this._row.RowIconDia;
                }

                return this._RowIcon;
            }
        }

        /// <summary>
        /// Gets or sets the graph mode.
        /// </summary>
        public Utilities.GraphVisualizationMode GraphMode
        {
            get { return _GraphMode; }

            set
            {
                _GraphMode = value;
                Notify("GraphMode");
            }
        }

        private Utilities.GraphVisualizationMode _GraphMode = Utilities.GraphVisualizationMode.Sparkline;

        /// <summary>
        /// Gets or sets the sort order for this FlowsheetRow.
        /// </summary>
        public int SortOrder
        {
            get
            {
                return this._SortOrder;
            }

            set
            {
                this._SortOrder = value;
                this.Notify("SortOrder");
            }
        }

        /// <summary>
        /// Gets the last column to display.
        /// </summary>
        public FlowsheetCol LastColumn
        {
            get
            {
                return this._lastColumn;
            }

            set
            {
                this._lastColumn = value;

                this.Notify("LastColumn");
                this.Notify("DisplayedPoint");

                // HasData follows LastColumn only. MaxColumn is never null, so it does not affect
                // whether the row is shown.
                this.HasData = (this._lastColumn != null);
            }
        }

        private FlowsheetCol _lastColumn;

        /// <summary>
        /// Gets or sets a value indicating whether the last column has a comment.
        /// </summary>
        public bool LastColumnHasComment
        {
            get
            {
                return _lastColumnHasComment;
            }

            set
            {
                this._lastColumnHasComment = value;
                this.Notify("LastColumnHasComment");
            }
        }

        private bool _lastColumnHasComment = false;
        
        private string _abnormalSignificantModifiers;
        
        /// <summary>
        /// Gets or sets the string containing comma delimited list of abnormal or significant flags for the last column.
        /// </summary>
        public string AbnormalSignificantModifiers
        {
            get
            {
                return this._abnormalSignificantModifiers;
            }

            set
            {
                this._abnormalSignificantModifiers = value;
                this.Notify("AbnormalSignificantModifiers");
            }
        }

        /// <summary>
        /// Gets the max column to display.
        /// </summary>
        public FlowsheetCol MaxColumn
        {
            get
            {
                return this._maxColumn;
            }

            set
            {
                this._maxColumn = value;

                this.Notify("MaxColumn");
                this.Notify("DisplayedPoint");
            }
        }

        private FlowsheetCol _maxColumn;

        /// <summary>
        /// Gets or sets a value indicating whether the max column has a comment.
        /// </summary>
        public bool MaxColumnHasComment
        {
            get
            {
                return _maxColumnHasComment;
            }

            set
            {
                this._maxColumnHasComment = value;
                this.Notify("MaxColumnHasComment");
            }
        }

        private bool _maxColumnHasComment = false;

        private string _maxAbnormalSignificantModifiers;

        /// <summary>
        /// Gets or sets the string containing comma delimited list of abnormal or significant flags for the max column.
        /// </summary>
        public string MaxColAbnormalSignificantModifiers
        {
            get
            {
                return this._maxAbnormalSignificantModifiers;
            }

            set
            {
                this._maxAbnormalSignificantModifiers = value;
                this.Notify("MaxColAbnormalSignificantModifiers");
            }
        }

        /// <summary>
        /// Gets or sets the lookback hours.
        /// </summary>
        public int LookbackHours
        {
            get { return this._lookbackHours; }

            set
            {
                this._lookbackHours = value;
                // A negative value makes the window end in the future, so every column falls
                // outside it.
                this._lookbackSpan = new TimeSpan(value, 0, 0);
                this.Notify("LookbackHours");
                this.SetLastColumn();
                this.SetMaxColumn();
            }
        }

        private TimeSpan _lookbackSpan;
        private int _lookbackHours;

        /// <summary>
        /// Gets or sets a value indicating whether the flowsheet row should display its units.
        /// </summary>
        public bool ShowUnits
        {
            get { return this._showUnits; }

            set
            {
                this._showUnits = value;
                this.Notify("ShowUnits");
            }
        }
        private bool _showUnits;

        private bool _hasData;

        /// <summary>
        /// Occurs when has data changes.
        /// </summary>
        public event EventHandler HasDataChangedEvent;

        /// <summary>
        /// Gets a value indicating whether this row has data to display.
        /// </summary>
        public bool HasData
        {
            get
            {
                return this._hasData;
            }

            set 
            {
                // The event fires only on a real change, so the parent re-adds the row only when
                // its visibility may change.
                if (value != this._hasData)
                {
                    this._hasData = value;
                    this.Notify("HasData");

                    if (HasDataChangedEvent != null)
                    {
                        HasDataChangedEvent(this, new EventArgs());
                    }
                }
            }
        }

        private bool _isSelected;

        /// <summary>
        /// Gets or sets a value indicating whether this row is selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }

            set
            {
                this._isSelected = value;
            }
        }

        private FlowsheetRow _row;

        /// <summary>
        /// Gets the name of the property of the data values.
        /// </summary>
        public string DataPointCollectionPropertyName
        {            
            get { return "FlowsheetCols"; }
        }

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
        /// Initializes a new instance of the <see cref="FlowsheetRowViewModel"/> class.
        /// </summary>
        /// <param name="row">FlowsheetRow object. </param>
        /// <param name="loadUnvalidated">Whether to load unvalidated data.</param>
        /// <param name="updatedInstant">The updated instant to use for determining if there's data in lookback.</param>
        public FlowsheetRowViewModel(FlowsheetRow row, bool loadUnvalidated, System.DateTime updatedInstant)
        {
            this.UpdatedInstant = updatedInstant;
            this._row = row;
            // This subscription is removed in CleanUp and when UpdateRow swaps rows; without that,
            // a discarded row would keep forwarding notifications.
            this._row.PropertyChanged += _row_PropertyChanged;

            if(!loadUnvalidated)
            {
                // The filtered copy is a snapshot. Columns added to the service row later appear
                // only after the next UpdateRow call.
                filterUnvalidatedColumns();
            }

            // The lookback span is still zero here, so only columns at or after updatedInstant
            // count until LookbackHours is set.
            this.SetLastColumn();
            this.SetMaxColumn();
        }

        private void filterUnvalidatedColumns()
        {
            ObservableCollection<FlowsheetCol> filteredCols = new ObservableCollection<FlowsheetCol>();

            foreach(var column in this._row.FlowsheetCols)
            {
                if (!column.isUnvalidated)
                {
                    filteredCols.Add(column);
                }
            }

            this.FlowsheetCols = filteredCols;
        }

        /// <summary>
        /// Update row.
        /// </summary>
        /// <param name="row">FlowsheetRow object. </param>
        /// <param name="loadUnvalidated">Whether to load unvalidated datapoints.</param>
        /// <param name="updatedInstant">The updated instant to use for determining if there's data in lookback.</param>
        /// <returns>Returns true if the row was replaced, and false otherwise.</returns>
        public bool UpdateRow(FlowsheetRow row, bool loadUnvalidated, System.DateTime updatedInstant)
        {
            this.UpdatedInstant = updatedInstant;

            if (row != _row)
            {
                if (this._row != null)
                {
                    this._row.PropertyChanged -= _row_PropertyChanged;
                }
                this._row = row;
                this._row.PropertyChanged += _row_PropertyChanged;

                // When loadUnvalidated is true, any copy filtered on an earlier call is dropped, so
                // the new row's own columns are shown.
                if (!loadUnvalidated)
                {
                    filterUnvalidatedColumns();
                }
                else
                {
                    this.FlowsheetCols = null;
                }

                this.SetLastColumn();
                this.SetMaxColumn();
                this.NotifyAll();
                return true;
            }
            else
            {
                if (!loadUnvalidated)
                {
                    filterUnvalidatedColumns();
                }

                this.SetLastColumn();
                this.SetMaxColumn();
                return false;
            }
        }

        /// <summary>
        /// Forces any content on this view model or its sub-view models to update the updated instant.
        /// </summary>
        /// <param name="newUpdatedInstant">The datetime which should replace any existing updated instant.</param>
        public void SyncUpdatedInstant(DateTime newUpdatedInstant)
        {
            UpdatedInstant = newUpdatedInstant;
            this.SetLastColumn();
            this.SetMaxColumn();
        }

        /// <summary>
        /// Determines if the given column is in the lookback period.
        /// </summary>
        /// <param name="col">The FlowsheetCol to test.</param>
        /// <returns>True if it's in the lookback, false otherwise.</returns>
        public bool IsColumnInLookback(FlowsheetCol col)
        {
            if (col == null)
            {
                return false;
            }
            // Columns exactly on the cutoff are inside the window. For example, with an update at
            // 12:00 and 4 hours of lookback, 08:00 is in and 07:59 is out.
            if (col.Instant < this.UpdatedInstant - this._lookbackSpan)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Notifies all properties.
        /// </summary>
        public override void NotifyAll()
        {
            this.Notify("FlowsheetCols");
            this.Notify("Key");
            this.Notify("RecordName");
            this.Notify("RowID");
            this.Notify("RowName");
            this.Notify("RowStatus");
            this.Notify("RowStatusUpdateInstant");
            this.Notify("RowType");
            this.Notify("Units");
            this.Notify("WarnMax");
            this.Notify("WarnMaxDia");
            this.Notify("WarnMin");
            this.Notify("WarnMinDia");
            this.Notify("LastColumn");
            this.Notify("LastColumnHasComment");
            this.Notify("AbnormalSignificantModifiers");
            this.Notify("MaxColumn");
            this.Notify("MaxColumnHasComment");
            this.Notify("MaxColAbnormalSignificantModifiers");
            this.Notify("ShowUnits");
            this.Notify("HasData");
            this.Notify("LookbackHours");
            this.Notify("RowColor");
            this.Notify("RowIcon");
            this.Notify("RowIconDia");
            this.Notify("GraphMode");
        }

        /// <summary>
        /// Cleans up unleveraged resources.
        /// </summary>
        public override void CleanUp()
        {
            if (_row != null)
            {
                _row.PropertyChanged -= _row_PropertyChanged;
            }
        }

        /// <summary>
        /// Handles ECFObject property changes.
        /// </summary>
        /// <param name="sender">ECFObject object. </param>
        /// <param name="e"><see cref="PropertyChangedEventArgs"/> object.</param>
        private void _row_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.Notify(e.PropertyName);
        }

        /// <summary>
        /// Sets the type of the flag for last column.
        /// </summary>
        private void SetLastColumn()
        {
            FlowsheetCol lastCol = null;

            // A status of "1" marks the row discontinued. Values after the status update instant
            // are then ignored, but earlier values still count.
            bool isRowStatusDiscontinued = (_row.RowStatus == "1");
            DateTime rowStatusDateTime = _row.RowStatusUpdateInstant;

            // Scans newest first and assumes columns are in ascending time order; the break at the
            // cutoff depends on that order.
            for (int i = FlowsheetCols.Count - 1; i >= 0; i--)
            {
                FlowsheetCol col = FlowsheetCols[i];

                // For some reason, every once in awhile a FlowsheetCol is null within the list.
                if (col == null)
                {
                    continue;
                }
                //find the tab row(s) within the currently displayed tab
                //if the flowsheet row select is set to LAST, find the most recent non-empty flowsheet cell
                //that is not more than the lookbackperiod (the currently selected time)
                if (string.IsNullOrEmpty(col.Comment) && string.IsNullOrEmpty(col.Value))
                {
                    continue;
                }

                // Because of the break, any older columns further back in the list are never
                // examined.
                if (col.Instant < (this.UpdatedInstant - _lookbackSpan)) //we've hit the lookback cutoff, stop looking
                    break;

                // we don't want to show a value which has occurred after the discontinue date
                if (isRowStatusDiscontinued &&
                    col.Instant > rowStatusDateTime)
                {
                    continue;
                }

                lastCol = col;
                break;//we've found a value in time/lookback, stop looking
            }

            this.LastColumn = lastCol;


            // Both flags are concatenated with no comma, giving "AbnormalSignificant" when both
            // are set. The field is set directly, so only the one notify at the end fires.
            _abnormalSignificantModifiers = "";
            if (lastCol != null)
            {
                this.LastColumnHasComment = !string.IsNullOrEmpty(lastCol.Comment);
                if (lastCol.IsAbnormal)
                {
                    _abnormalSignificantModifiers += "Abnormal";
                }

                if (lastCol.isSignificant)
                {
                    _abnormalSignificantModifiers += "Significant";
                }
            }
            else
            {
                this.LastColumnHasComment = false;
            }
            Notify("AbnormalSignificantModifiers");
        }

        /// <summary>
        /// Sets the type of the flag for max column.
        /// </summary>
        private void SetMaxColumn()
        {
            FlowsheetCol maxCol = null;
            // Starting at MinValue means any parseable value can become the maximum. On a tie the
            // newer column is kept, because the comparison is strict.
            double maxColVal = Double.MinValue;
            double colVal;

            bool isRowStatusDiscontinued = (_row.RowStatus == "1");
            DateTime rowStatusDateTime = _row.RowStatusUpdateInstant;

            for (int i = FlowsheetCols.Count - 1; i >= 0; i--)
            {
                FlowsheetCol col = FlowsheetCols[i];

                // For some reason, every once in awhile a FlowsheetCol is null within the list.
                if (col == null)
                {
                    continue;
                }
                //find the tab row(s) within the currently displayed tab
                //if the flowsheet row select is set to LAST, find the most recent non-empty flowsheet cell
                //that is not more than the lookbackperiod (the currently selected time)
                if (string.IsNullOrEmpty(col.Comment) && string.IsNullOrEmpty(col.Value))
                {
                    continue;
                }

                if (col.Instant < (this.UpdatedInstant - _lookbackSpan)) //we've hit the lookback cutoff, stop looking
                    break;

                // we don't want to show a value which has occurred after the discontinue date
                if (isRowStatusDiscontinued &&
                    col.Instant > rowStatusDateTime)
                {
                    continue;
                }

                // Uses RawValue, not Value; columns that hold only a comment or a non-numeric
                // value are never the maximum.
                if (Double.TryParse(col.RawValue, out colVal) && colVal > maxColVal)
                {
                    maxCol = col;
                    maxColVal = colVal;
                }
            }

            if(maxCol == null)
            {
                // With nothing in the window, MaxColumn becomes an empty column rather than null,
                // so the null branch below never runs.
                maxCol = new FlowsheetCol();
            }

            this.MaxColumn = maxCol;

            _maxAbnormalSignificantModifiers = "";
            if (maxCol != null)
            {
                this.MaxColumnHasComment = !string.IsNullOrEmpty(maxCol.Comment);
                if (maxCol.IsAbnormal)
                {
                    _maxAbnormalSignificantModifiers += "Abnormal";
                }

                if (maxCol.isSignificant)
                {
                    _maxAbnormalSignificantModifiers += "Significant";
                }
            }
            else
            {
                this.MaxColumnHasComment = false;
            }
            Notify("MaxColAbnormalSignificantModifiers");
        }

       
    }
}
