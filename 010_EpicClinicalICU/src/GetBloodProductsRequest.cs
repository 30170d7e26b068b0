/*
 * A request for a patient's blood products that carries a BloodGrouper string and a Mode string as
 * serialized data members. Each setter stores the value and raises NotifyPropertyChanged.
 */
namespace Epic.Clinical.ICU {
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetBloodProductsRequest : ECFPatientRequest, INotifyPropertyChanged {
		public GetBloodProductsRequest() {
		}

		private string _BloodGrouper;
		
		[DataMember()]
		public string BloodGrouper {
			get { 
				return this._BloodGrouper;
			}
			set {
			    this._BloodGrouper = value;
			    this.NotifyPropertyChanged("BloodGrouper");
			}
		}
		
		/// <summary>
		/// Mode is a free string; nothing here limits it to a set of values.
		/// </summary>
		private string _Mode;
		
		[DataMember()]
		public string Mode {
			get { 
				return this._Mode;
			}
			set {
			    this._Mode = value;
			    this.NotifyPropertyChanged("Mode");
			}
		}
	}
}
