/*
 * A request that looks up one camera by its CameraID string. It uses the ECFRequest base rather
 * than ECFPatientRequest.
 */
namespace Epic.Clinical.ICU {
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetCameraFromIdRequest : ECFRequest, INotifyPropertyChanged {
		public GetCameraFromIdRequest() {
		}

		/// <summary>
		/// Sent as given, with no format check; null is sent if it is never set.
		/// </summary>
		private string _CameraID;
		
		[DataMember()]
		public string CameraID {
			get { 
				return this._CameraID;
			}
			set {
			    this._CameraID = value;
			    this.NotifyPropertyChanged("CameraID");
			}
		}
	}
}
