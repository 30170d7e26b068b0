/*
 * Patient-scoped request with no members beyond those of ECFPatientRequest.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetViewerCameraIPRequest : ECFPatientRequest, INotifyPropertyChanged
	{
		public GetViewerCameraIPRequest()
		{
		}
  }
}
