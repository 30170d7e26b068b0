/*
 * Response carrying a viewer IP string, an integer audio status and an array of Camera entries,
 * all of them data members.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetViewerCameraIPResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetViewerCameraIPResponse()
		{  
		} 

    #region INotifyPropertyChanged Members

    private string _ViewerIP;
    private int _AudioStatus;
    private Epic.Clinical.ICU.Camera[] _PatientCameras;

    [DataMemberAttribute()]
    public string ViewerIP
    {
      get
      {
        return this._ViewerIP;
      }
      set
      {
        this._ViewerIP = value;
        NotifyPropertyChanged("ViewerIP");
      }
    }
    /// <summary>
    /// AudioStatus is an int whose values this class does not interpret; it reads 0 when absent
    /// from the serialized data.
    /// </summary>
    [DataMemberAttribute()]
    public int AudioStatus
    {
      get
      {
        return this._AudioStatus;
      }
      set
      {
        _AudioStatus = value;
      }
    }

    /// <summary>
    /// The Camera array is kept by reference and is null until assigned.
    /// </summary>
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.Camera[] PatientCameras
    {
      get
      {
        return this._PatientCameras;
      }
      set
      {
        this._PatientCameras = value;
        NotifyPropertyChanged("PatientCameras");
      }
    }
    #endregion
  }
}
