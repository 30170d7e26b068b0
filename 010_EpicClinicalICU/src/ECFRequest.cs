namespace Epic.Clinical.ICU
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Base of every server command request. The service layer stamps the monitor session on it
    /// before it is sent.
    /// </summary>
    [DataContract]
    public class ECFRequest : ECFObject
    {
        private string _MonitorSessionID;

        [DataMember]
        public string MonitorSessionID
        {
            get { return _MonitorSessionID; }
            set { _MonitorSessionID = value; NotifyPropertyChanged("MonitorSessionID"); }
        }
    }

    /// <summary>
    /// A request about one patient; the service layer fills PatientID and PatientCSN from the
    /// active patient (or the snapshot it is given) when the parameters do not name them.
    /// </summary>
    [DataContract]
    public class ECFPatientRequest : ECFRequest
    {
        private string _PatientID;
        private string _PatientCSN;

        [DataMember]
        public string PatientID
        {
            get { return _PatientID; }
            set { _PatientID = value; NotifyPropertyChanged("PatientID"); }
        }

        [DataMember]
        public string PatientCSN
        {
            get { return _PatientCSN; }
            set { _PatientCSN = value; NotifyPropertyChanged("PatientCSN"); }
        }
    }
}
