/*
 * Serializable response returning a UniqID and a Success flag, extending the base response type;
 * each setter stores the value and then raises the inherited change notification under the
 * property's name.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class WriteViewerCameraIPResponse : ECFResponse, INotifyPropertyChanged
    {
        public WriteViewerCameraIPResponse()
        {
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
        /// Stays false unless the received data sets it.
        /// </summary>
        private bool _Success;
        [DataMember]
        public bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                _Success = value;
                NotifyPropertyChanged("Success");
            }
        }
    }
}
