/*
 * Response holding an array of RTLSProvider entries as its single data member, with
 * NotifyPropertyChanged raised whenever the array is assigned.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetRTLSLoginProvidersResponse : ECFResponse, INotifyPropertyChanged
	{
    public GetRTLSLoginProvidersResponse()
		{  
		}

    #region INotifyPropertyChanged Members

    private RTLSProvider[] _Providers;
    
    /// <summary>
    /// Null until assigned or deserialized with the member present.
    /// </summary>
    [DataMemberAttribute()]
    public RTLSProvider[] Providers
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
