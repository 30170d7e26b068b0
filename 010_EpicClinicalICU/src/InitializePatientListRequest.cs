/*
 * Carries the patient list initialization request as three string IDs and two flags. Each is a
 * data-member property that stores its field and then calls the inherited NotifyPropertyChanged
 * under its own name. Nothing here requires any particular ID to be set: all three may be null
 * together or set together, and this class chooses no precedence among them.
 */
using System.Collections.Generic;
namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Service Request call InitializePatientList
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class InitializePatientListRequest : ECFRequest, System.ComponentModel.INotifyPropertyChanged
    {
        #region Property Backing Storage

        string _MyListID;
        string _SystemListID;
        string _ClearInstanceID;
        /// <summary>
        /// Both flags are plain bools that default to false, so a request that never sets them
        /// still serializes false for each.
        /// </summary>
        bool _LoadFirstColumnOnly;
        bool _IsRemoteMonitor;
        #endregion Property Backing Storage
        #region Constructors

        /// <summary>
        /// Default Contructor
        /// </summary>
        public InitializePatientListRequest()
        {
        }
        #endregion Constructors
        #region Properties

        /// <summary>
        /// MyListID Selected
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MyListID
        {
            get
            {
                return _MyListID;
            }
            set
            {
                // Any string, including null or empty, is kept exactly as given; no format check
                // is made.
                _MyListID = value;
                this.NotifyPropertyChanged("MyListID");
            }
        }

        /// <summary>
        /// System List ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemListID
        {
            get
            {
                return _SystemListID;
            }
            set
            {
                _SystemListID = value;
                this.NotifyPropertyChanged("SystemListID");
            }
        }

        /// <summary>
        /// ClearInstance ID if WatchList
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClearInstanceID
        {
            get
            {
                return _ClearInstanceID;
            }
            set
            {
                // The value is stored whether or not the request concerns a watch list; nothing
                // here checks that pairing.
                _ClearInstanceID = value;
                this.NotifyPropertyChanged("ClearInstanceID");
            }
        }

        /// <summary>
        /// Load only the first column of the patient list
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadFirstColumnOnly
        {
            get
            {
                return _LoadFirstColumnOnly;
            }
            set
            {
                _LoadFirstColumnOnly = value;
                this.NotifyPropertyChanged("LoadFirstColumnOnly");
            }
        }

        /// <summary>
        /// Flags to detect if this is remote or not
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRemoteMonitor
        {
            get
            {
                return _IsRemoteMonitor;
            }
            set
            {
                // The flag is set on this request alone. Nothing here reads it from, or keeps it
                // in step with, any other object.
                _IsRemoteMonitor = value;
                this.NotifyPropertyChanged("IsRemoteMonitor");
            }
        }
        #endregion Properties
    }
} // Epic.Clinical.ICU
