/*
 * Response carrying watch-list settings: a department ID, two integer settings named Refresh and
 * ListType, and an array of MyList defaults. Each is a data member whose setter raises
 * NotifyPropertyChanged.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetWatchListSettingsResponse : ECFResponse, INotifyPropertyChanged
	{
    public GetWatchListSettingsResponse()
		{  
		}

    #region INotifyPropertyChanged Members

    private string _DepartmentID;
    private int _Refresh;
    private int _ListType;
    private Epic.Clinical.ICU.MyList[] _DefaultLists; 

    [DataMemberAttribute()]
    public string DepartmentID
    {
      get
      {
        return this._DepartmentID;
      }
      set
      {
        this._DepartmentID = value;
        NotifyPropertyChanged("DepartmentID");
      }
    }

    /// <summary>
    /// Refresh and ListType are raw ints with no unit, range or enum mapping applied here, and both
    /// read 0 when the response omits them.
    /// </summary>
    [DataMemberAttribute()]
    public int Refresh
    {
      get
      {
        return this._Refresh;
      }
      set
      {
        this._Refresh = value;
        NotifyPropertyChanged("Refresh");
      }
    }

    [DataMemberAttribute()]
    public int ListType
    {
      get
      {
        return this._ListType;
      }
      set
      {
        this._ListType = value;
        NotifyPropertyChanged("ListType");
      }
    }

    /// <summary>
    /// Null until assigned; the getter returns the stored array itself, so in-place edits raise no
    /// notification.
    /// </summary>
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.MyList[] DefaultLists
    {
      get
      {
        return this._DefaultLists;
      }
      set
      {
        this._DefaultLists = value;
        NotifyPropertyChanged("DefaultLists");
      } 
    }
    #endregion
  }
}
