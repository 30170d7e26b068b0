/*
 * Request opening a session for a dynamic client, carrying DynamicClientID, Keys and Subkeys. Each
 * is a serialized data member whose setter stores the value and calls NotifyPropertyChanged with
 * the property name.
 */
using DorroRio;
using DorroRio.Security;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class SignalRNewSessionRequest : ECFRequest, INotifyPropertyChanged
    {
        string _DynamicClientID;

        [DataMember]
        public string DynamicClientID
        {
            get { return _DynamicClientID; }
            set
            {
                _DynamicClientID = value;
                NotifyPropertyChanged("DynamicClientID");
            }
        }

        string[] _Keys;

        [DataMember]
        public string[] Keys
        {
            get { return _Keys; }
            set
            {
                // The array is kept by reference, so later edits to its elements raise no
                // notification.
                _Keys = value;
                NotifyPropertyChanged("Keys");
            }
        }

        string[] _Subkeys;

        [DataMember]
        public string[] Subkeys
        {
            get { return _Subkeys; }
            set
            {
                _Subkeys = value;
                NotifyPropertyChanged("Subkeys");
            }
        }
    }
}
