using System;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    /// <summary>An accordion list Category(Ex: Cardiovascular) used to group a set of related metrics</summary>
    [DataContract]
    public class AccordionGroupObject : ECFObject
    {

        /// <summary>
        /// The ordering comes only from this number; duplicate values give no defined order.
        /// </summary>
        private int _GroupNum;

        private string _GroupName;

        private string _GroupColor;

        /// <summary>
        /// The negative values are layout markers, not real groups. A group with one of these
        /// values may have null or empty Rows.
        /// </summary>
        private int _GroupType;
        private bool _hideIfEmpty;

        /// <summary>The collapse or expanded state of the metric list </summary>
        public int _groupState;
        /// <summary>The height of the collapsed/expanded metric list</summary>
        private int _GraphHeight;

        /// <summary>
        /// These are the Y-axis tick values. A null array leaves the scale to the client.
        /// </summary>
        private double[] _YAxisIntervals;

        /// <summary>Metrics list in the accordions(Ex: BP, Pulse, s02 etc) </summary>
        private AccordionRowObject[] _Rows;

        /// <summary>Group Number is used for displaying the table layouts in a particular order
        /// Special GroupNum that's need by Anesthesia Workstation NetworkMode: -99 means it's Anesthesia Record</summary>

        [DataMember]
        public int GroupNum
        {
            get { return _GroupNum; }
            set
            {
                _GroupNum = value;
                NotifyPropertyChanged("GroupNum");
            }
        }
        /// <summary>Display name of the group (Ex: Cardiovascular) </summary>
        [DataMember]
        public string GroupName
        {
            get { return _GroupName; }
            set
            {
                _GroupName = value;
                NotifyPropertyChanged("GroupName");
            }
        }
        /// <summary>Color in which the group header has to be displayed </summary>
        [DataMember]
        public string GroupColor
        {
            get { return _GroupColor; }
            set
            {
                _GroupColor = value;
                NotifyPropertyChanged("GroupColor");
            }
        }
        /// <summary>Group Type is used  for splitting Output and Input into separate tables
        /// Special Values: -1 = Date/Time Header
        ///  -2 = Spacer
        ///  -3 = No Data Available
        ///  -4 = Output
        ///  -5 = Input</summary>
        [DataMember]
        public int GroupType
        {
            get { return _GroupType; }
            set
            {
                _GroupType = value;
                NotifyPropertyChanged("GroupType");
            }
        }
        /// <summary>Whether the group can be hidden if the metrics in the group are not available</summary>
        [DataMember]
        public bool HideIfEmpty
        {
            get { return _hideIfEmpty; }
            set 
            { 
                _hideIfEmpty = value;
                NotifyPropertyChanged("HideIfEmpty");
            }
        }
        /// <summary>The collapse or expanded state of the metric list</summary>
        [DataMember]
        public int GroupState
        {
            get { return _groupState; }
            set 
            { 
                _groupState = value;
                NotifyPropertyChanged("GroupState");
            }
        }
        /// <summary>The height of the collapsed/expanded metric list</summary>
        [DataMember]
        public int GraphHeight
        {
            get { return _GraphHeight; }
            set 
            { 
                _GraphHeight = value;
                NotifyPropertyChanged("GraphHeight");
            }
        }
        [DataMember]
        public double[] YAxisIntervals
        {
            get { return _YAxisIntervals; }
            set 
            { 
                _YAxisIntervals = value;
                NotifyPropertyChanged("YAxisIntervals");
            }
        }
        /// <summary>Metrics list in the accordions(Ex: BP, Pulse, s02 etc)</summary>
        [DataMember]
        public AccordionRowObject[] Rows
        {
            get { return _Rows; }
            set 
            { 
                _Rows = value;
                NotifyPropertyChanged("Rows");
            }
        }
    }
}
