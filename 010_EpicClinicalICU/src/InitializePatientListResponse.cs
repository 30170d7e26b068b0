/*
 * Carries the reply to a patient list initialization as a data contract: an instance identifier,
 * list name, sort settings, display density and an array of patient data fields. Every property
 * stores its value in a private backing field and then passes its own name to
 * NotifyPropertyChanged, so that call is made on each assignment, including those made while
 * deserializing.
 */
namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Only members marked DataMember are serialized, so the backing fields travel through the
    /// public properties and their setters run on deserialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class InitializePatientListResponse : ECFResponse, System.ComponentModel.INotifyPropertyChanged
    {
        
        private string _InstanceID;
        
        private int _SortColumn;
        
        private bool _SortOrder;
        
        private string _ListName;
        
        private PatientDataField[] _DataFields;
        
        private string _UserSortOrder;
        
        private int _DisplayDensity;
      
        public InitializePatientListResponse()
        {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstanceID
        {
            get
            {
                return this._InstanceID;
            }
            set
            {
                // The field is assigned before the notification call, so anything reading
                // InstanceID during that call already gets the new value; with no equality check,
                // setting the same value still notifies.
                this._InstanceID = value;
                // The string has to match the property name exactly, because
                // INotifyPropertyChanged listeners identify the changed property by this name.
                this.NotifyPropertyChanged("InstanceID");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SortColumn
        {
            get
            {
                return this._SortColumn;
            }
            set
            {
                this._SortColumn = value;
                this.NotifyPropertyChanged("SortColumn");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SortOrder
        {
            get
            {
                return this._SortOrder;
            }
            set
            {
                this._SortOrder = value;
                this.NotifyPropertyChanged("SortOrder");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ListName
        {
            get
            {
                return this._ListName;
            }
            set
            {
                this._ListName = value;
                this.NotifyPropertyChanged("ListName");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PatientDataField[] DataFields
        {
            get
            {
                return this._DataFields;
            }
            set
            {
                // Only the array reference is stored; replacing elements inside the array does not
                // go through this setter, so no notification is made for it.
                this._DataFields = value;
                this.NotifyPropertyChanged("DataFields");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserSortOrder
        {
            get
            {
                return this._UserSortOrder;
            }
            set
            {
                this._UserSortOrder = value;
                this.NotifyPropertyChanged("UserSortOrder");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DisplayDensity
        {
            get
            {
                return this._DisplayDensity;
            }
            set
            {
                this._DisplayDensity = value;
                this.NotifyPropertyChanged("DisplayDensity");
            }
        }
    }
}
