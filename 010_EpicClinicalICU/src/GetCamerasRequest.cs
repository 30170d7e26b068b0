/*
 * A request for a patient's cameras, with a fixed flag for one kind of camera and a settable one
 * for workstation cameras.
 */
namespace Epic.Clinical.ICU {
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetCamerasRequest : ECFPatientRequest, INotifyPropertyChanged {
		public GetCamerasRequest() {
		}
		
		/// <summary>
		/// Get-only and fixed at true, so callers cannot turn it off.
		/// </summary>
		[DataMember()]
		public bool RetrieveFDICameras {
			get { 
				return true;
			}
		}

		/// <summary>
		/// Defaults to false, so workstation cameras must be opted into.
		/// </summary>
		private bool _RetrieveWorkstationCameras;
		
		[DataMember()]
		public bool RetrieveWorkstationCameras {
			get { 
				return this._RetrieveWorkstationCameras;
			}
			set {
			    this._RetrieveWorkstationCameras = value;
			    this.NotifyPropertyChanged("RetrieveWorkstationCameras");
			}
		}
	}
}
