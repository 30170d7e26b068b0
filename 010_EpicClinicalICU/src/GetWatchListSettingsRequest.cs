/*
 * Request with no members of its own, so only the fields inherited from ECFRequest are sent.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetWatchListSettingsRequest : ECFRequest, INotifyPropertyChanged
	{
    public GetWatchListSettingsRequest()
		{
		}
	}
}
