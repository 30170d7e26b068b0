/*
 * Request for a provider's lists, carrying team IDs as a string array data member that raises
 * NotifyPropertyChanged when replaced.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetProviderMyListsRequest : ECFRequest, INotifyPropertyChanged
	{
    public GetProviderMyListsRequest()
		{
		}

    #region INotifyPropertyChanged Members

    private string[] _ProviderTeamIDs;

    /// <summary>
    /// Stays null until assigned; an empty array and null serialize differently.
    /// </summary>
    [DataMemberAttribute()]
    public string[] ProviderTeamIDs
    {
      get
      {
        return this._ProviderTeamIDs;
      }
      set
      {
        this._ProviderTeamIDs = value;
        NotifyPropertyChanged("ProviderTeamIDs");
      }
    }
    #endregion
  }
}
