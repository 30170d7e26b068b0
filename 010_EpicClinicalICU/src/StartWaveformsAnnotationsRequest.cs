/*
 * Patient-scoped request deriving from ECFPatientRequest that adds a single string, StrID,
 * serialized as a data member whose setter calls NotifyPropertyChanged.
 */
using DorroRio;
using DorroRio.Security;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class StartWaveformsAnnotationsRequest : ECFPatientRequest, INotifyPropertyChanged
    {
        string _strID;

        [DataMember]
        public string StrID
        {
            get { return _strID; }
            set
            {
                _strID = value;
                NotifyPropertyChanged("StrID");
            }
        }
    }
}
