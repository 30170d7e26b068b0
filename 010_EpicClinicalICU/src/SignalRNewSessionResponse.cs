/*
 * Response returning a DynamicClientID and an AccessToken. Each is a serialized data member whose
 * setter stores the value and calls NotifyPropertyChanged with the property name.
 */
using DorroRio;
using DorroRio.Security;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class SignalRNewSessionResponse : ECFResponse, INotifyPropertyChanged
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

        /// <summary>
        /// Only the property carries DataMember, so serialization reads and writes this field
        /// through the property.
        /// </summary>
        string _AccessToken;

        [DataMember]
        public string AccessToken
        {
            get { return _AccessToken; }
            set
            {
                _AccessToken = value;
                NotifyPropertyChanged("AccessToken");
            }
        }
    }
}
