/*
 * Holds one Camera in reply to a camera lookup. Unlike the list responses it has no Merge, and
 * Camera stays null if the serialized reply carries none.
 */
namespace Epic.Clinical.ICU {
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	using DorroRio;
	using DorroRio.Security;
	using System.Runtime.Remoting;
	using System.ComponentModel.Design;
	
	[DataContract()]
	public class GetCameraFromIdResponse : ECFResponse, INotifyPropertyChanged {
		public GetCameraFromIdResponse() {
		}
		
		private Camera _Camera;
		
		[DataMember()]
		public Camera Camera {
			get { 
				return this._Camera;
			}
			set {
			    this._Camera = value;
			    this.NotifyPropertyChanged("Camera");
			}
		}
	}
}
