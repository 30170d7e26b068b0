/*
 * Response holding a department name and an array of RadarComponentObject entries; both are data
 * members whose setters store the value and then raise NotifyPropertyChanged with the property
 * name.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetReportingMetricSettingsResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetReportingMetricSettingsResponse()
		{	
		}

    #region INotifyPropertyChanged Members

    private string _DepartmentName;
    private Epic.Clinical.ICU.RadarComponentObject[] _Components;

    [DataMemberAttribute()]
    public string DepartmentName
    {
      get
      {
        return this._DepartmentName;
      }
      set
      {
        this._DepartmentName = value;
        NotifyPropertyChanged("DepartmentName");
      }
    }
    /// <summary>
    /// The array reference is kept as given, so changing its elements in place raises no
    /// notification; assign a new array to refresh listeners.
    /// </summary>
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.RadarComponentObject[] Components
    {
      get
      {
        return this._Components;
      }
      set
      {
        this._Components = value;
        NotifyPropertyChanged("Components");
      }
    }
    #endregion
  }
}
