namespace Epic.Clinical.ICU
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Base of every server command response. LoadInstant is when the server read the data; an
    /// incremental feed names, through BuildExtraParamsForNextRequest, the parameters its next
    /// request must carry (none by default).
    /// </summary>
    [DataContract]
    public class ECFResponse : ECFObject
    {
        private DateTime _LoadInstant;

        [DataMember]
        public DateTime LoadInstant
        {
            get { return _LoadInstant; }
            set { _LoadInstant = value; NotifyPropertyChanged("LoadInstant"); }
        }

        public virtual List<KeyValuePair<string, string>> BuildExtraParamsForNextRequest()
        {
            return null;
        }
    }
}
