/*
 * Asks for flowsheet rows for a patient. It names the rows in one FloIDs string and adds load
 * flags, an optional abbreviation choice and a refresh interval.
 */
namespace Epic.Clinical.ICU {
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetFlowsheetRowsRequest : ECFPatientRequest, INotifyPropertyChanged {
		public GetFlowsheetRowsRequest() {
		}

		/// <summary>
		/// All IDs travel in a single string; any separator is left to the sender and receiver.
		/// </summary>
		private string _FloIDs;
		
		[DataMember()]
		public string FloIDs {
			get { 
				return this._FloIDs;
			}
			set {
			    this._FloIDs = value;
			    this.NotifyPropertyChanged("FloIDs");
			}
		}
		
		private bool _LoadPPRows;
		
		[DataMember()]
		public bool LoadPPRows {
			get { 
				return this._LoadPPRows;
			}
			set {
			    this._LoadPPRows = value;
			    this.NotifyPropertyChanged("LoadPPRows");
			}
		}
		
		private bool _LoadUnvalidated;
		
		[DataMember()]
		public bool LoadUnvalidated {
			get { 
				return this._LoadUnvalidated;
			}
			set {
			    this._LoadUnvalidated = value;
			    this.NotifyPropertyChanged("LoadUnvalidated");
			}
		}
		
		/// <summary>
		/// Nullable, so three states are sent: true, false or null. This lets an unset value differ
		/// from an explicit false.
		/// </summary>
		private bool? _UseAbbreviation;
		
		[DataMember()]
		public bool? UseAbbreviation {
			get { 
				return this._UseAbbreviation;
			}
			set {
			    this._UseAbbreviation = value;
			    this.NotifyPropertyChanged("UseAbbreviation");
			}
		}
		
		/// <summary>
		/// An int with no unit stated in this class and no range check; 0 is sent if it is never
		/// set.
		/// </summary>
		private int _DeviceDataMinimumRefreshInterval;
		
		[DataMember()]
		public int DeviceDataMinimumRefreshInterval {
			get { 
				return this._DeviceDataMinimumRefreshInterval;
			}
			set {
			    this._DeviceDataMinimumRefreshInterval = value;
			    this.NotifyPropertyChanged("DeviceDataMinimumRefreshInterval");
			}
		}
	}
}
