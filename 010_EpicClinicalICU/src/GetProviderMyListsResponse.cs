/*
 * Response holding ProviderMyLists entries as one array data member whose setter raises
 * NotifyPropertyChanged.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetProviderMyListsResponse : ECFResponse, INotifyPropertyChanged
	{
    public GetProviderMyListsResponse()
		{  
		}

    #region INotifyPropertyChanged Members

    private Epic.Clinical.ICU.ProviderMyLists[] _Providers;
    
    /// <summary>
    /// Null when the member is absent; replacing the array notifies, but editing its elements does
    /// not.
    /// </summary>
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.ProviderMyLists[] Providers
    {
      get
      {
        return this._Providers;
      }
      set
      {
        this._Providers = value;
        NotifyPropertyChanged("Providers");
      }
    }
    #endregion
  }
}
