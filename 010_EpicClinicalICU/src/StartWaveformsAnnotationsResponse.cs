/*
 * Response carrying a single string, JobID, serialized as a data member. Its setter stores the
 * value and then calls NotifyPropertyChanged with "JobID".
 */
using DorroRio;
using DorroRio.Security;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class StartWaveformsAnnotationsResponse : ECFResponse, INotifyPropertyChanged
    {
        string _jobID;

        [DataMember]
        public string JobID
        {
            get { return _jobID; }
            set
            {
                _jobID = value;
                NotifyPropertyChanged("JobID");
            }
        }
    }
}
