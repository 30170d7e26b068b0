/*
 * Response carrying RecentPatientEntry records as one array data member; assigning the array
 * raises NotifyPropertyChanged for RecentPatients.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetRecentPatientInfoResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetRecentPatientInfoResponse()
		{  
		}

    #region INotifyPropertyChanged Members

    private Epic.Clinical.ICU.RecentPatientEntry[] _RecentPatients;

    /// <summary>
    /// Entries keep the order in which the array was filled; this class does not sort them.
    /// </summary>
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.RecentPatientEntry[] RecentPatients
    {
      get
      {
        return this._RecentPatients;
      }
      set
      {
        this._RecentPatients = value;
        NotifyPropertyChanged("RecentPatients");
      }
    }
    #endregion
  }
}
