/*
 * Holds a procedures response of two order-type strings, a patient URL and TickerObject entries,
 * and each property raises NotifyPropertyChanged when set. Through IMerge, a later response of the
 * same type can be folded into an existing instance, so bound views see the new values through
 * notifications.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	[WorkflowTypeTagAttribute(WorkflowType.ImagingWorkflow)]
	public class GetProceduresResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable
	{
		public GetProceduresResponse()
		{
		
    }
    #region Sorting
    public void Sort()
    {
    }
    #endregion

    #region Merging
    public bool Merge(object o)
    {
      // The as cast yields null for another type or for null input, so the method then returns
      // false and leaves this instance unchanged.
      GetProceduresResponse response = o as GetProceduresResponse;
      if(response == null)
        return false;

      // Merge other fields into this
      if(this.ImagingOrderType != response.ImagingOrderType)
        this.ImagingOrderType = response.ImagingOrderType;
      // Like the check above, each string is compared by value, so its setter and notification run
      // only when the text differs; a null in the incoming response still overwrites a value held
      // here.
      if(this.LabOrderType != response.LabOrderType)
        this.LabOrderType = response.LabOrderType;
      if(this.PatientURL != response.PatientURL) 
        this.PatientURL = response.PatientURL;
      // Procedures is replaced without a comparison, so its notification fires on every merge and
      // both responses then share one array.
      this.Procedures = response.Procedures;

      return false;
    }
    public int CompareTo(Object obj)
    {
      int retValue = 0;

      return retValue;
    }
    #endregion

    #region INotifyPropertyChanged Members

    private string _LabOrderType;
    private string _ImagingOrderType;
    private string _PatientURL;
    private Epic.Clinical.ICU.TickerObject[] _Procedures;

    [DataMemberAttribute()]
    public string LabOrderType
    {
      get
      {
        return this._LabOrderType;
      }
      set
      {
        this._LabOrderType = value;
        NotifyPropertyChanged("LabOrderType");
      }
    }    
    [DataMemberAttribute()]
    public string ImagingOrderType
    {
      get
      {
        return this._ImagingOrderType;
      }
      set
      {
        this._ImagingOrderType = value;
        NotifyPropertyChanged("ImagingOrderType");
      }
    }
    [DataMemberAttribute()]
    public string PatientURL
    {
      get
      {
        return this._PatientURL;
      }
      set
      {
        this._PatientURL = value;
        NotifyPropertyChanged("PatientURL");
      }
    }
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.TickerObject[] Procedures
    {
      get
      {
        return this._Procedures;
      }
      set
      {
        this._Procedures = value;
        NotifyPropertyChanged("Procedures");
      }
    }
    #endregion
  }
}
