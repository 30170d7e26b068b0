using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    /// <summary>
    /// This is a numbered link in the accordion list, ordered by LinkNum.
    /// </summary>
    [DataContract]
    public class AccordionQuickLinkObject : ECFObject
    {
        private int _LinkNum;

        /// <summary>Display name of the group (Ex: Cardiovascular) </summary>
        private string _LinkName;

        /// <summary>
        /// Nothing here requires this number to be unique.
        /// </summary>
        [DataMember]
        public int LinkNum
        {
            get { return _LinkNum; }
            set
            {
                _LinkNum = value;
                NotifyPropertyChanged("LinkNum");
            }
        }
        /// <summary>Display name of the group (Ex: Cardiovascular) </summary>
        [DataMember]
        public string LinkName
        {
            get { return _LinkName; }
            set
            {
                _LinkName = value;
                NotifyPropertyChanged("LinkName");
            }
        }
    }
}
