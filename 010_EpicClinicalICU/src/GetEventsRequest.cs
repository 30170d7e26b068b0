/*
 * A parameterless request for notification events that adds no members of its own to ECFRequest.
 */
namespace Epic.Clinical.ICU {
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetEventsRequest : ECFRequest, INotifyPropertyChanged {
		public GetEventsRequest() {
		}
	}
}
