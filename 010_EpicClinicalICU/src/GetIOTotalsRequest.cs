/*
 * A request for a patient's intake and output totals. The span is given as shift names in a
 * string, a day count and an end instant.
 */
namespace Epic.Clinical.ICU {
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetIOTotalsRequest : ECFPatientRequest, INotifyPropertyChanged {
		public GetIOTotalsRequest() {
		}

		private string _Shifts;
		
		[DataMember()]
		public string Shifts {
			get { 
				return this._Shifts;
			}
			set {
			    this._Shifts = value;
			    this.NotifyPropertyChanged("Shifts");
			}
		}
		
		/// <summary>
		/// No range check is made, so 0 is sent if it is never set.
		/// </summary>
		private int _DayCount;
		
		[DataMember()]
		public int DayCount {
			get { 
				return this._DayCount;
			}
			set {
			    this._DayCount = value;
			    this.NotifyPropertyChanged("DayCount");
			}
		}
		
		/// <summary>
		/// DateTime.MinValue is sent if it is never set.
		/// </summary>
		private System.DateTime _EndInst;
		
		[DataMember()]
		public System.DateTime EndInst {
			get { 
				return this._EndInst;
			}
			set {
			    this._EndInst = value;
			    this.NotifyPropertyChanged("EndInst");
			}
		}
	}
}
