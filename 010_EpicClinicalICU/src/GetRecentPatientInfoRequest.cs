using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	/// <summary>
	/// Request for details on recently viewed patients.
	/// </summary>
	[DataContractAttribute]
	public class GetRecentPatientInfoRequest : ECFRequest, INotifyPropertyChanged
	{
		public GetRecentPatientInfoRequest()
		{
		}

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Callers keep the reference to this array, because the setter stores it without copying.
    /// Changing it after assignment changes the request, and no change notification is raised.
    /// </summary>
    private string[] _PatientIDList;
    private string _reviewEvent;
    /// <summary>
    /// False is the default, so remote-monitoring info is filled only when a caller opts in.
    /// </summary>
    private bool _loadRemoteMonitoringInfo;
    /// <summary>
    /// List of Internal_Identifiers for Patient's to look up.
    /// </summary>
    [DataMemberAttribute()]
    public string[] PatientIDList
    {
      get
      {
        return this._PatientIDList;
      }
      set
      {
        this._PatientIDList = value;
        NotifyPropertyChanged("PatientIDList");
      }
    }
    /// <summary>
    /// Event to record when patient is accessed within this department.
    /// </summary>
    [DataMemberAttribute()]
    public string ReviewEvent
    {
      get
      {
        return this._reviewEvent;
      }
      set
      {
        this._reviewEvent = value;
        NotifyPropertyChanged("ReviewEvent");
      }
    }

    /// <summary>
    /// Specify whether any remote-monitoring info should be filled for any patients.
    /// </summary>
    [DataMemberAttribute]
    public bool LoadRemoteMonitoringInfo
    {
      get { return this._loadRemoteMonitoringInfo; }
      set
      {
        this._loadRemoteMonitoringInfo = value;
        NotifyPropertyChanged("LoadRemoteMonitoringInfo");
      }
    }
    #endregion
  }
}
