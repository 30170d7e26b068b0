/*
 * Response carrying device URI data plus a flag saying whether that data changed. It implements
 * IMerge so an existing instance can absorb a later response: Merge copies DeviceData across only
 * when the incoming response has its DeviceDataChanged flag set and otherwise leaves this instance
 * untouched.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetURIResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable
	{
		public GetURIResponse()
		{  
		} 

    #region INotifyPropertyChanged Members

    private bool _DeviceDataChanged;
    private Epic.Clinical.ICU.DeviceURIs[] _DeviceData;

    [DataMemberAttribute()]
    public bool DeviceDataChanged
    {
      get
      {
        return this._DeviceDataChanged;
      }
      set
      {
        this._DeviceDataChanged = value;
        NotifyPropertyChanged("DeviceDataChanged");
      }
    }
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.DeviceURIs[] DeviceData
    {
      get
      {
        return this._DeviceData;
      }
      set
      {
        this._DeviceData = value;
        NotifyPropertyChanged("DeviceData");
      }
    }
    #endregion

    #region IMerge Members
    #region Sorting
    public void Sort()
    {
    }
    public int CompareTo(Object obj)
    {
      int retValue = 0;

      return retValue;
    }
    #endregion

    #region Merging
    public bool Merge(object o)
    {
      // A null or non-GetURIResponse argument makes the as cast yield null, which ends the merge
      // with no change.
      GetURIResponse response = o as GetURIResponse;
      if (response == null)
			{
				return false;
			}

      // Merge other fields into this
			if (!response._DeviceDataChanged) // we are only merging objects if they're messaging for a device data change.
			{
				return false;
			}

			// The assignment goes through the setter, so listeners get a DeviceData notification;
			// this instance's own DeviceDataChanged keeps its old value, and both responses then
			// share one array.
			this.DeviceData = response.DeviceData;

      return false;
    }

    #endregion

    #endregion
  }
}
