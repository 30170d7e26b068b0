/*
 * Carries the order result parameters for a lab-value cell, reached through
 * AccordionColumnObject.ResultDetailParams: an order ID, a component name and three instants. All
 * five values, the instants included, are kept as strings, so nothing here parses or checks a
 * date, and the format is whatever the sender supplies. Each setter stores its value and then
 * raises a change notification with the matching property name through the inherited
 * NotifyPropertyChanged.
 */
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class AccordionResultDetailParam : ECFObject
    {

        /// <summary>Order ID for the result based lab values</summary>
        private string _OrderID;

        /// <summary>The Name of the component value</summary>
        private string _ComponentName;

        /// <summary>Component instant value</summary>
        private string _ComponentInst;

        /// <summary>The start instant value</summary>
        private string _StartInst;

        /// <summary>The last instant value</summary>
        private string _LastInst;

        [DataMember]
        public string OrderID
        {
            get { return _OrderID; }
            set { 
                _OrderID = value;
                NotifyPropertyChanged("OrderID");
            }
        }

        [DataMember]
        public string ComponentName
        {
            get { return _ComponentName; }
            set 
            { 
                _ComponentName = value;
                NotifyPropertyChanged("ComponentName");
            }
        }

        [DataMember]
        public string ComponentInst
        {
            get { return _ComponentInst; }
            set { 
                _ComponentInst = value;
                NotifyPropertyChanged("ComponentInst");
            }
        }

        /// <summary>
        /// StartInst and LastInst are set independently, and nothing here checks that the start
        /// comes before the last instant.
        /// </summary>
        [DataMember]
        public string StartInst
        {
            get { return _StartInst; }
            set { 
                _StartInst = value;
                NotifyPropertyChanged("StartInst");
            }
        }

        [DataMember]
        public string LastInst
        {
            get { return _LastInst; }
            set { 
                _LastInst = value;
                NotifyPropertyChanged("LastInst");
            }
        }
    }
}
