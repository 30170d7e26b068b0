/*
 * Request for a provider's layout, holding a card number and a flag for remote-monitoring
 * settings; both are data members whose setters raise NotifyPropertyChanged.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetProviderLayoutRequest : ECFRequest, INotifyPropertyChanged
	{
		public GetProviderLayoutRequest()
		{
		}

    #region INotifyPropertyChanged Members

    private string _CardNumber;
		private bool _LoadRemoteMonitoringSettings;

    [DataMemberAttribute()]
    public string CardNumber
    {
      get
      {
        return this._CardNumber;
      }
      set
      {
        this._CardNumber = value;
        NotifyPropertyChanged("CardNumber");
      }
    }

		/// <summary>
		/// Reads false when unset or when the member is absent from the serialized data.
		/// </summary>
		[DataMemberAttribute]
		public bool LoadRemoteMonitoringSettings
		{
			get
			{
				return this._LoadRemoteMonitoringSettings;
			}
			set
			{
				this._LoadRemoteMonitoringSettings = value;
				NotifyPropertyChanged("LoadRemoteMonitoringSettings");
			}
		}

		#endregion
	}
}
