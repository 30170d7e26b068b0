/*
 * Response for result detail, tagged with the labs workflow value. It holds a date range string
 * and an array of ResultDetailObject entries, and each setter raises NotifyPropertyChanged with
 * its property name.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	[WorkflowTypeTagAttribute(WorkflowType.LabsWorkflow)]
	public class GetResultDetailResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetResultDetailResponse()
		{
		} 

    #region INotifyPropertyChanged Members

    private string _DateRange;
    private Epic.Clinical.ICU.ResultDetailObject[] _ResultDetails;
    
    /// <summary>
    /// DateRange is a single string, not a start and end pair, and this class does not parse or
    /// validate it.
    /// </summary>
    [DataMemberAttribute()]
    public string DateRange
    {
      get
      {
        return this._DateRange;
      }
      set
      {
        this._DateRange = value;
        NotifyPropertyChanged("DateRange");
      }
    }

    [DataMemberAttribute()]
    public Epic.Clinical.ICU.ResultDetailObject[] ResultDetails
    {
      get
      {
        return this._ResultDetails;
      }
      set
      {
        this._ResultDetails = value;
        NotifyPropertyChanged("ResultDetails");
      }
    }
    #endregion
  }
}
