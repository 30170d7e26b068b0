/*
 * Carries the monitor initialization request as three data-member properties. Each property is
 * stored in a private field and reported through the inherited NotifyPropertyChanged under its own
 * name whenever it is set. Members that are never set keep their defaults: null for Workflow, 0
 * for ApplicationID and false for RequestEncryptionKey.
 */
namespace Epic.Clinical.ICU
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class InitializeMonitorRequest : ECFRequest, System.ComponentModel.INotifyPropertyChanged
    {
        #region Property Backing Storage

        string _Workflow;
        int _ApplicationID;
        bool _RequestEncryptionKey;

        #endregion Property Backing Storage

        #region Constructors

        /// <summary>
        /// Default Contructor
        /// </summary>
        public InitializeMonitorRequest()
        {
        }
        #endregion Constructors
        #region Properties

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Workflow
        {
            get
            {
                return _Workflow;
            }
            set
            {
                _Workflow = value;
                this.NotifyPropertyChanged("Workflow");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ApplicationID
        {
            get
            {
                return _ApplicationID;
            }
            // Any int is stored as given; no range check is made, so 0 or a negative value passes
            // through.
            set
            {
                _ApplicationID = value;
                this.NotifyPropertyChanged("ApplicationID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequestEncryptionKey
        {
            get
            {
                return _RequestEncryptionKey;
            }
            // A bool defaults to false, so a request that never assigns this property still
            // serializes it, as false, rather than leaving it out.
            set
            {
                _RequestEncryptionKey = value;
                this.NotifyPropertyChanged("RequestEncryptionKey");
            }
        }
        #endregion Properties
    }
} // Epic.Clinical.ICU
