/*
 * Patient-scoped request that adds four string data members to what ECFPatientRequest carries: two
 * override URIs, a device type and an extension ID. Each setter stores its value and raises
 * NotifyPropertyChanged.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetURIRequest : ECFPatientRequest, INotifyPropertyChanged
	{
		public GetURIRequest()
		{
		}

    #region INotifyPropertyChanged Members

    private string _OverrideURI;
    private string _OverrideSmallURI;
    private string _DeviceType;
    private string _extensionID;

    [DataMemberAttribute()]
    public string OverrideURI
    {
      get
      {
        return this._OverrideURI;
      }
      set
      {
        this._OverrideURI = value;
        NotifyPropertyChanged("OverrideURI");
      }
    }
    /// <summary>
    /// OverrideSmallURI is independent of OverrideURI; setting one neither fills nor clears the
    /// other.
    /// </summary>
    [DataMemberAttribute()]
    public string OverrideSmallURI
    {
      get
      {
        return this._OverrideSmallURI;
      }
      set
      {
        this._OverrideSmallURI = value;
        NotifyPropertyChanged("OverrideSmallURI");
      }
    }
    [DataMemberAttribute()]
    public string DeviceType
    {
      get
      {
        return this._DeviceType;
      }
      set
      {
        this._DeviceType = value;
        NotifyPropertyChanged("DeviceType");
      }
    }
    /// <summary>
    /// Backed by _extensionID; the serialized member name follows the property, ExtensionID, not
    /// the field.
    /// </summary>
    [DataMemberAttribute()]
    public string ExtensionID
    {
      get
      {
        return this._extensionID;
      }
      set
      {
        this._extensionID = value;
        NotifyPropertyChanged("ExtensionID");
      }
    }
    #endregion
  }
}
