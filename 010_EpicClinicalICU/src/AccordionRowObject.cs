using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    /// <summary>Represents a metric in an accordion list (i.e. Blood Pressure) </summary>
    [DataContract]
    public class AccordionRowObject : ECFObject
    {
        /// <summary>
        /// Every field below is sent as-is; none is checked against the others.
        /// </summary>
        private string _RowType;
        private string _RowID;
        private string _RowName;
        private string _RowID2;
        private string _RowColor;
        private string _GraphMode;
        private string[] _RowColorOverrides;
        private string _Symbol;
        private int _PointRadius;
        private string _Unit;
        private int _RowNum;
        private string _RowName2;

        /// <summary>
        /// This backing field is public, but Indent is the member that raises the change
        /// notification. A direct write to the field skips it.
        /// </summary>
        public int _indent = 0;

        /// <summary>
        /// This is also public; writing it directly skips the RowState notification.
        /// </summary>
        public int _rowState = 0;
        private bool _IsDeviceRow;
        private bool _IsActive;
        private bool _IsEnglishAndMetric;
        private string _DiastolicSymbol;

        /// <summary>Value of the metric at each time in the column header</summary>
        private AccordionColumnObject[] _Columns;

        /// <summary>List of sub-metrics for each metric</summary>
        private AccordionSpecRowObject[] _SpecRows;

        /// <summary>The type of row in the table</summary>
        [DataMember]
        public string RowType
        {
            get { return _RowType; }
            set
            {
                _RowType = value;
                NotifyPropertyChanged("RowType");
            }
        }
        /// <summary>The ID for the corresponding row</summary>
        [DataMember]
        public string RowID
        {
            get { return _RowID; }
            set
            {
                _RowID = value;
                NotifyPropertyChanged("RowID");
            }
        }
        /// <summary>The display name of the metric </summary>
        [DataMember]
        public string RowName
        {
            get { return _RowName; }
            set
            {
                _RowName = value;
                NotifyPropertyChanged("RowName");
            }
        }
        /// <summary>The ID of the graph where the metric should be shown in integrated copyback (Used for sync)</summary>
        [DataMember]
        public string RowID2
        {
            get { return _RowID2; }
            set
            {
                _RowID2 = value;
                NotifyPropertyChanged("RowID2");
            }
        }
        /// <summary>The color in which the metric should be shown</summary>
        [DataMember]
        public string RowColor
        {
            get { return _RowColor; }
            set
            {
                _RowColor = value;
                NotifyPropertyChanged("RowColor");
            }
        }
        /// <summary>Display mode of the metric (line or data points)</summary>
        [DataMember]
        public string GraphMode
        {
            get { return _GraphMode; }
            set
            {
                _GraphMode = value;
                NotifyPropertyChanged("GraphMode");
            }
        }
        /// <summary>values of out colors for that row</summary>
        [DataMember]
        public string[] RowColorOverrides
        {
            get { return _RowColorOverrides; }
            set
            {
                _RowColorOverrides = value;
                NotifyPropertyChanged("RowColorOverrides");
            }
        }

        /// <summary>
        /// This is an opaque display string, passed through unchanged.
        /// </summary>
        [DataMember]
        public string Symbol
        {
            get { return _Symbol; }
            set
            {
                _Symbol = value;
                NotifyPropertyChanged("Symbol");
            }
        }
        /// <summary>The size of the points while showing data points in metric graph</summary>
        [DataMember]
        public int PointRadius
        {
            get { return _PointRadius; }
            set
            {
                _PointRadius = value;
                NotifyPropertyChanged("PointRadius");
            }
        }
        /// <summary>The unit of the metric</summary>
        [DataMember]
        public string Unit
        {
            get { return _Unit; }
            set
            {
                _Unit = value;
                NotifyPropertyChanged("Unit");
            }
        }
        /// <summary>The metric line order in the table</summary>
        [DataMember]
        public int RowNum
        {
            get { return _RowNum; }
            // This only sets the ordering; nothing here enforces unique or contiguous numbers.
            set
            {
                _RowNum = value;
                NotifyPropertyChanged("RowNum");
            }
        }
        /// <summary>The display name of the graph where the metric should be shown in integrated copyback (Used for sync)</summary>
        [DataMember]
        public string RowName2
        {
            get { return _RowName2; }
            set
            {
                _RowName2 = value;
                NotifyPropertyChanged("RowName2");
            }
        }
        /// <summary>Indent value of the row. Indicates where it is in the tree structure</summary>
        [DataMember]
        public int Indent
        {
            get { return _indent; }
            set
            {
                _indent = value;
                NotifyPropertyChanged("Indent");
            }
        }
        /// <summary>Original Row Number for the non-filtered User view </summary>
        /// <value>The state of the row.</value>
        [DataMember]
        public int RowState
        {
            get { return _rowState; }
            set
            {
                _rowState = value;
                NotifyPropertyChanged("RowState");
            }
        }
        /// <summary>Whether it is a device metric row</summary>
        [DataMember]
        public bool IsDeviceRow
        {
            get { return _IsDeviceRow; }
            set
            {
                _IsDeviceRow = value;
                NotifyPropertyChanged("IsDeviceRow");
            }
        }
        /// <summary>Is the metric associated to an active device or not</summary>
        [DataMember]
        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                _IsActive = value;
                NotifyPropertyChanged("IsActive");
            }
        }
        /// <summary>Is the metric having English and Metric Values</summary>
        /// <value>The is English and metric.</value>
        [DataMember]
        public bool IsEnglishAndMetric
        {
            get { return _IsEnglishAndMetric; }
            set
            {
                _IsEnglishAndMetric = value;
                NotifyPropertyChanged("IsEnglishAndMetric");
            }
        }

        /// <summary>
        /// This is kept separately from Symbol so a two-value row, such as blood pressure, can draw
        /// a different marker for its second value.
        /// </summary>
        [DataMember]
        public string DiastolicSymbol
        {
            get { return _DiastolicSymbol; }
            set
            {
                _DiastolicSymbol = value;
                NotifyPropertyChanged("DiastolicSymbol");
            }
        }

        /// <summary>The metric value for each time column</summary>
        [DataMember]
        public AccordionColumnObject[] Columns
        {
            get { return _Columns; }
            set
            {
                _Columns = value;
                NotifyPropertyChanged("Columns");
            }
        }
        /// <summary>List of submetric groups(Ex: Temperature site)</summary>
        [DataMember]
        public AccordionSpecRowObject[] SpecRows
        {
            get { return _SpecRows; }
            set
            {
                _SpecRows = value;
                NotifyPropertyChanged("SpecRows");
            }
        }

      
    }
}
