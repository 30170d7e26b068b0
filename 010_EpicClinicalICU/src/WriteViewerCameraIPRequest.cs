/*
 * Serializable request that carries a viewer's IP, device and unique IDs, connection, audio and
 * mute flags, user role and surveillance status, on top of the patient request it extends. Each
 * property pairs a backing field with a setter that stores the value and then calls the inherited
 * NotifyPropertyChanged with the property's name, so bound views refresh after each assignment. No
 * setter compares old and new values, so assigning the same value again still raises the event.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Only the DataMember properties are serialized; with no Name given, each keeps its property
    /// name as the serialized member name.
    /// </summary>
    [DataContract]
    public class WriteViewerCameraIPRequest : ECFPatientRequest, INotifyPropertyChanged
    {
        /// <summary>
        /// Sets nothing, so strings start null and flags start false until assigned.
        /// </summary>
        public WriteViewerCameraIPRequest()
        {
        }

        private string _ViewerIP;
        [DataMember]
        public string ViewerIP
        {
            get
            {
                return _ViewerIP;
            }
            set
            {
                _ViewerIP = value;
                // The string must match the property name exactly; a rename that misses it leaves
                // listeners waiting on a name that never fires.
                NotifyPropertyChanged("ViewerIP");
            }
        }
        private string _ViewerDeviceID;
        [DataMember]
        public string ViewerDeviceID
        {
            get
            {
                return _ViewerDeviceID;
            }
            set
            {
                _ViewerDeviceID = value;
                NotifyPropertyChanged("ViewerDeviceID");
            }
        }
        private string _UniqID;
        [DataMember]
        public string UniqID
        {
            get
            {
                return _UniqID;
            }
            set
            {
                _UniqID = value;
                NotifyPropertyChanged("UniqID");
            }
        }
        /// <summary>
        /// Like the other flags, stays false when the received data omits it.
        /// </summary>
        private bool _connectStatus;
        [DataMember]
        public bool ConnectStatus
        {
            get
            {
                return _connectStatus;
            }
            set
            {
                _connectStatus = value;
                NotifyPropertyChanged("ConnectStatus");
            }
        }
        private bool _audioOnly;
        [DataMember]
        public bool AudioOnly
        {
            get
            {
                return _audioOnly;
            }
            set
            {
                _audioOnly = value;
                NotifyPropertyChanged("AudioOnly");
            }
        }
        private bool _BedsideMute;
        [DataMember]
        public bool BedsideMute
        {
            get
            {
                return _BedsideMute;
            }
            set
            {
                _BedsideMute = value;
                NotifyPropertyChanged("BedsideMute");
            }
        }
        private string _UserRole;
        [DataMember]
        public string UserRole
        {
            get
            {
                return _UserRole;
            }
            set
            {
                _UserRole = value;
                NotifyPropertyChanged("UserRole");
            }
        }
        private string _SurveillanceConnectionStatus;
        [DataMember]
        public string SurveillanceConnectionStatus
        {
            get
            {
                return _SurveillanceConnectionStatus;
            }
            set
            {
                _SurveillanceConnectionStatus = value;
                NotifyPropertyChanged("SurveillanceConnectionStatus");
            }
        }
        private string _RemoteDeviceID;
        [DataMember]
        public string RemoteDeviceID
        {
            get
            {
                return _RemoteDeviceID;
            }
            set
            {
                _RemoteDeviceID = value;
                NotifyPropertyChanged("RemoteDeviceID");
            }
        }
    }
}
