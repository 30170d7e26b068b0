/*
 * Request with no members of its own, so only the fields of its base class ECFRequest are sent.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetReportingMetricSettingsRequest : ECFRequest, INotifyPropertyChanged
	{
		public GetReportingMetricSettingsRequest()
		{	
		}
	}
}
