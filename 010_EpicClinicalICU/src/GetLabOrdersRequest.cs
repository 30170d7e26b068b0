/*
 * A request for a patient's lab orders. The procedures, an optional single order ID, a minimum
 * result status and an orders-per-procedure value are passed as strings, and two behavior flags as
 * bools.
 */
namespace Epic.Clinical.ICU {
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetLabOrdersRequest : ECFPatientRequest, INotifyPropertyChanged {
		public GetLabOrdersRequest() {
		}

		/// <summary>
		/// A single string; any list separator is left to the sender and receiver.
		/// </summary>
		private string _LabProcedures;
		
		[DataMember()]
		public string LabProcedures {
			get { 
				return this._LabProcedures;
			}
			set {
			    this._LabProcedures = value;
			    this.NotifyPropertyChanged("LabProcedures");
			}
		}
		
		/// <summary>
		/// A string, not a bool, so its accepted values are fixed by the receiver, not here.
		/// </summary>
		private string _IsMicrobiology;
		
		[DataMember()]
		public string IsMicrobiology {
			get { 
				return this._IsMicrobiology;
			}
			set {
			    this._IsMicrobiology = value;
			    this.NotifyPropertyChanged("IsMicrobiology");
			}
		}
		
		/// <summary>
		/// Defaults to false, so no skip is requested unless a caller sets it.
		/// </summary>
		private bool _SkipComponents;
		
		[DataMember()]
		public bool SkipComponents {
			get { 
				return this._SkipComponents;
			}
			set {
			    this._SkipComponents = value;
			    this.NotifyPropertyChanged("SkipComponents");
			}
		}
		
		/// <summary>
		/// A string even though its name reads like a count; this class does no parsing or range
		/// check.
		/// </summary>
		private string _OrdersPerProcedure;
		
		[DataMember()]
		public string OrdersPerProcedure {
			get { 
				return this._OrdersPerProcedure;
			}
			set {
			    this._OrdersPerProcedure = value;
			    this.NotifyPropertyChanged("OrdersPerProcedure");
			}
		}
		
		private string _OrderID;
		
		[DataMember()]
		public string OrderID {
			get { 
				return this._OrderID;
			}
			set {
			    this._OrderID = value;
			    this.NotifyPropertyChanged("OrderID");
			}
		}
		
		/// <summary>
		/// Compared nowhere in this class; it is sent exactly as set.
		/// </summary>
		private string _MinResultStatus;
		
		[DataMember()]
		public string MinResultStatus {
			get { 
				return this._MinResultStatus;
			}
			set {
			    this._MinResultStatus = value;
			    this.NotifyPropertyChanged("MinResultStatus");
			}
		}
		
		/// <summary>
		/// Defaults to false, like SkipComponents, and is independent of it.
		/// </summary>
		private bool _SkipTypeFallback;
		
		[DataMember()]
		public bool SkipTypeFallback {
			get { 
				return this._SkipTypeFallback;
			}
			set {
			    this._SkipTypeFallback = value;
			    this.NotifyPropertyChanged("SkipTypeFallback");
			}
		}
	}
}
