/*
 * Request naming the dynamic client and the Keys and Subkeys to withdraw authorization for, with
 * the same three members as the authorize request.
 */
using DorroRio;
using DorroRio.Security;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class SignalRDeauthorizeTopicRequest : ECFRequest, INotifyPropertyChanged
    {
        string _DynamicClientID;

        [DataMember]
        public string DynamicClientID
        {
            get { return _DynamicClientID; }
            set
            {
                // The setter has no equality check, so assigning an unchanged value still calls
                // NotifyPropertyChanged, as does deserialization through the property.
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
