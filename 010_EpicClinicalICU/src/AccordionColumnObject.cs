using System;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    /// <summary>Represents cells in the metric table </summary>
    [DataContract]
    public class AccordionColumnObject : ECFObject
    {
        /// <summary>
        /// Most of the flags below come in a primary/"2" pair. The "2" member describes Value2, the
        /// second value of the same cell.
        /// </summary>
        private string _Value;
        private bool _isAbnormal;
        private bool _isCritical;
        private bool _isMoreCritical;
        private bool _isMore;
        private bool _isAbnormalMore;
        private bool _isSignificant;
        private bool _isSigMore;
        private string _Tooltip;
        private bool _isIO;
        private bool _isNewResult = false;
        /// <summary>
        /// An initializer is skipped on deserialization, but that is harmless because MinValue is
        /// also the DateTime default. MinValue means no capture time was set.
        /// </summary>
        private DateTime _ColumnTime = DateTime.MinValue;
        private string _Value2;
        private bool _isAbnormal2;
        private bool _ShowCommentIcon = false;
        private bool _isSignificant2;
        private int _ResultStatus;
        private string _ResultFlag;
        private string _Tooltip2;
        private bool _isUnverified;
        private bool _isUnverified2;
        private bool _isUnvalidated;
        private bool _isUnvalidated2;
        private bool _IsPendedFloData;
        private AccordionResultDetailParam _ResultDetailParams;
        private AccordionProcDetailParam _ProcedureDetails;

        /// <summary>Actual value of the metric in the cell</summary>
        [DataMember]
        public string Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                NotifyPropertyChanged("Value");
            }
        }

        /// <summary>Whether the metric is abnormal</summary>
        [DataMember]
        public bool isAbnormal
        {
            get { return _isAbnormal; }
            set
            {
                _isAbnormal = value;
                NotifyPropertyChanged("isAbnormal");
            }
        }

        /// <summary>Whether the metric is in 90% of toleranace range and is actively starting an alert </summary>
        [DataMember]
        public bool IsCritical
        {
            get { return _isCritical; }
            set
            {
                _isCritical = value;
                NotifyPropertyChanged("IsCritical");
            }
        }
        /// <summary>Whether the metric is outside of the tolerance level. </summary>
        [DataMember]
        public bool IsMoreCritical
        {
            get { return _isMoreCritical; }
            set
            {
                _isMoreCritical = value;
                NotifyPropertyChanged("IsMoreCritical");
            }
        }
        /// <summary>Whether the metric needs to show more information </summary>
        [DataMember]
        public bool isMore
        {
            get { return _isMore; }
            set
            {
                _isMore = value;
                NotifyPropertyChanged("isMore");
            }
        }
        /// <summary>Whether the metric shall be in more Abnormal mode </summary>
        [DataMember]
        public bool isAbnormalMore
        {
            get { return _isAbnormalMore; }
            set
            {
                _isAbnormalMore = value;
                NotifyPropertyChanged("isAbnormalMore");
            }
        }
        /// <summary>Whether the metric is in significant range</summary>
        [DataMember]
        public bool isSignificant
        {
            get { return _isSignificant; }
            set
            {
                _isSignificant = value;
                NotifyPropertyChanged("isSignificant");
            }
        }
        /// <summary>Whether the metric is in More significant range</summary>
        [DataMember]
        public bool isSigMore
        {
            get { return _isSigMore; }
            set
            {
                _isSigMore = value;
                NotifyPropertyChanged("isSigMore");
            }
        }
        /// <summary>The tooltip to be shown on hover</summary>
        [DataMember]
        public string Tooltip
        {
            get { return _Tooltip; }
            set
            {
                _Tooltip = value;
                NotifyPropertyChanged("Tooltip");
            }
        }

        /// <summary>Whether metric is Input or Output metric</summary>
        [DataMember]
        public bool isIO
        {
            get { return _isIO; }
            set
            {
                _isIO = value;
                NotifyPropertyChanged("isIO");
            }
        }

        /// <summary>Whether metric is new result</summary>
        [DataMember]
        public bool isNewResult
        {
            get { return _isNewResult; }
            set
            {
                _isNewResult = value;
                NotifyPropertyChanged("isNewResult");
            }
        }

        /// <summary>The time at which the metric has been captured</summary>
        [DataMember]
        public DateTime ColumnTime
        {
            get { return _ColumnTime; }
            set
            {
                _ColumnTime = value;
                NotifyPropertyChanged("ColumnTime");
            }
        }

        /// <summary>Metric value other than Diastolic from copy back</summary>
        [DataMember]
        public string Value2
        {
            get { return _Value2; }
            set
            {
                _Value2 = value;
                NotifyPropertyChanged("Value2");
            }
        }


        /// <summary>Is metric other than Diastolic from copy back in abnormal state</summary>
        [DataMember]
        public bool isAbnormal2
        {
            get { return _isAbnormal2; }
            set
            {
                _isAbnormal2 = value;
                NotifyPropertyChanged("isAbnormal2");
            }
        }

        /// <summary>Wheather to show comment icon</summary>
        [DataMember]
        public bool ShowCommentIcon
        {
            get { return _ShowCommentIcon; }
            set
            {
                _ShowCommentIcon = value;
                NotifyPropertyChanged("ShowCommentIcon");
            }
        }


        /// <summary>Whether metric from copy back is significant range</summary>
        [DataMember]
        public bool isSignificant2
        {
            get { return _isSignificant2; }
            set
            {
                _isSignificant2 = value;
                NotifyPropertyChanged("isSignificant2");
            }
        }


        /// <summary>Whether lab result is provisional,final or validated</summary>
        [DataMember]
        public int ResultStatus
        {
            get { return _ResultStatus; }
            set
            {
                _ResultStatus = value;
                NotifyPropertyChanged("ResultStatus");
            }
        }


        /// <summary>Wheather the lab metric is Normal/Low/High/etc </summary>
        [DataMember]
        public string ResultFlag
        {
            get { return _ResultFlag; }
            set
            {
                _ResultFlag = value;
                NotifyPropertyChanged("ResultFlag");
            }
        }

        /// <summary>Tooltip for the metrics which has copyback</summary>
        [DataMember]
        public string Tooltip2
        {
            get { return _Tooltip2; }
            set
            {
                _Tooltip2 = value;
                NotifyPropertyChanged("Tooltip2");
            }
        }


        /// <summary>Whether lab result is unverified or not</summary>
        [DataMember]
        public bool isUnverified
        {
            get { return _isUnverified; }
            set
            {
                _isUnverified = value;
                NotifyPropertyChanged("isUnverified");
            }
        }
        /// <summary>Whether metric from copy back with non verified lab</summary>
        /// <value><c>true</c> if this instance is unverified2; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool isUnverified2
        {
            get { return _isUnverified2; }
            set
            {
                _isUnverified2 = value;
                NotifyPropertyChanged("isUnverified2");
            }
        }

        /// <summary>Whether lab result is un validated or not</summary>
        [DataMember]
        public bool isUnvalidated
        {
            get { return _isUnvalidated; }
            set
            {
                _isUnvalidated = value;
                NotifyPropertyChanged("isUnvalidated");
            }
        }
        /// <summary>Whether metric from copy back with non validated lab</summary>
        /// <value><c>true</c> if this instance is unvalidated2; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool isUnvalidated2
        {
            get { return _isUnvalidated2; }
            set
            {
                _isUnvalidated2 = value;
                NotifyPropertyChanged("isUnvalidated2");
            }
        }
        /// <summary>True if the column has FLO data to display but the data has not been released yet.</summary>
        /// <value><c>true</c> if this instance is pended flo data2; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsPendedFloData
        {
            get { return _IsPendedFloData; }
            set
            {
                _IsPendedFloData = value;
                NotifyPropertyChanged("IsPendedFloData");
            }
        }

        /// <summary>Order Result Parameters for the result based lab values</summary>
        [DataMember]
        public AccordionResultDetailParam ResultDetailParams
        {
            get { return _ResultDetailParams; }
            set
            {
                _ResultDetailParams = value;
                NotifyPropertyChanged("ResultDetailParams");
            }
        }

        /// <summary>Procedure ID for the result based lab values</summary>
        [DataMember]
        public AccordionProcDetailParam ProcedureDetails
        {
            get { return _ProcedureDetails; }
            set
            {
                _ProcedureDetails = value;
                NotifyPropertyChanged("ProcedureDetails");
            }
        }


    }
}
