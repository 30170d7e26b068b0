/*
 * Request derived from ECFPatientRequest that adds no members, so it sends only what the base
 * class carries.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetRTLSLoginProvidersRequest : ECFPatientRequest, INotifyPropertyChanged
	{
    public GetRTLSLoginProvidersRequest()
		{
		}
  }
}
