/*
 * Describes one entry in AccordionProcDetailParam.Orders: an order ID and a prioritized instant,
 * with each setter storing the value and raising a change notification.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class AccordionProcOrderParam : ECFObject
    {
        private string _OrderID;
        /// <summary>
        /// No initializer, so this stays DateTime.MinValue until it is set.
        /// </summary>
        private DateTime _PrioritizedInstant;

        [DataMember]
        public string OrderID
        {
            get { return _OrderID; }
            set 
            { 
                _OrderID = value;
                NotifyPropertyChanged("OrderID");
            }
        }

        [DataMember]
        public DateTime PrioritizedInstant
        {
            get { return _PrioritizedInstant; }
            set 
            { 
                _PrioritizedInstant = value;
                NotifyPropertyChanged("PrioritizedInstant");
            }
        }
    }
}
