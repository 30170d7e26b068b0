/*
 * Returns notification events as a plain array rather than an ObservableCollection, and has no
 * Merge method.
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
	public class GetEventsResponse : ECFResponse, INotifyPropertyChanged {
		public GetEventsResponse() {
		}
		
		/// <summary>
		/// Null when the reply carries no events, so check it before iterating. Changing its
		/// elements later raises no notification.
		/// </summary>
		private NotificationEvent[] _Events;
		
		[DataMember()]
		public NotificationEvent[] Events {
			get {
				return this._Events;
			}
			set {
			    this._Events = value;
			    this.NotifyPropertyChanged("Events");
			}
		}
	}
}
