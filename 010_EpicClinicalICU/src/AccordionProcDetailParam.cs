/*
 * Holds the procedure details for a metric-table cell, reached through
 * AccordionColumnObject.ProcedureDetails: a procedure ID, an imaging flag and a list of orders.
 * Each setter stores its value and then raises a change notification through the inherited
 * NotifyPropertyChanged.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    [DataContract]
    public class AccordionProcDetailParam : ECFObject
    {
        private ObservableCollection<AccordionProcOrderParam> _Orders;
        private bool _IsImagingOrder;
        private string _ProcID;

        /// <summary>
        /// Starts Orders as an empty collection, so a new instance can take orders without a null
        /// check until a caller assigns null. Assigning through the property also raises an Orders
        /// notification.
        /// </summary>
        public AccordionProcDetailParam() 
        {
            Orders = new ObservableCollection<AccordionProcOrderParam>();
        }

        [DataMember]
        public ObservableCollection<AccordionProcOrderParam> Orders
        {
            get { return _Orders; }
            set 
            { 
                _Orders = value;
                NotifyPropertyChanged("Orders");
            }
        }

        [DataMember]
        public bool IsImagingOrder
        {
            get { return _IsImagingOrder; }
            set 
            { 
                _IsImagingOrder = value;
                NotifyPropertyChanged("IsImagingOrder ");
            }
        }

        [DataMember]
        public string ProcID
        {
            get { return _ProcID; }
            set 
            { 
                _ProcID = value;
                NotifyPropertyChanged("ProcID");
            }
        }
    }
}
